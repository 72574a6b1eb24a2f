/*
 * Fades a sprite renderer in by raising its alpha from 0 to 1 over the given seconds, one step per
 * frame, keeping its other color channels; for 2 seconds, 0.5 seconds in, alpha is 0.25.
 */
using System.Collections;
using UnityEngine;

namespace VALVINOR.Commands
{
	/// <summary>
	/// Simply fades in a sprite renderer component
	/// </summary>
	public class FadeInCommand : CoroutineCommand
	{
		public FadeInCommand (SpriteRenderer r, float seconds)
		{
			_spriteRenderer = r;
			_totalSeconds = seconds;
			
		}
		
		public override IEnumerator Coroutine()
		{
			Color color = _spriteRenderer.color;
			float totalTime = 0;
			
			color.a = 0;
			while(color.a < 1)
			{
				color.a = Mathf.Lerp(0,1,Mathf.Min(totalTime/_totalSeconds, 1));
				_spriteRenderer.color = color;
				totalTime += Time.deltaTime;
				yield return null;
			}
			Complete();
		}
		
		private SpriteRenderer _spriteRenderer;
		private float _totalSeconds;
	}
}
