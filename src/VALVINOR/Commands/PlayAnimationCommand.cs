/*
 * Plays a named clip on an Animation component and completes once the clip stops playing, checked
 * each frame.
 */
using System;
using UnityEngine;
using System.Collections;

namespace VALVINOR.Commands
{
	public class PlayAnimationCommand : CoroutineCommand
	{
		public PlayAnimationCommand (Animation anim, String name)
		{
			_animation = anim;
			_animationName = name;
		}
		
		public override void Execute ()
		{
			_animation.Play(_animationName);
			base.Execute ();
		}
		
		public override IEnumerator Coroutine ()
		{
			// If the clip is not playing at the first check, the wait ends at once.
			while(_animation.IsPlaying(_animationName))
				yield return null;
			
			Complete();
		}
		
		private Animation _animation;
		private String _animationName;
	}
}
