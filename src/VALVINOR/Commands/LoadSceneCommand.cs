/*
 * Loads the named scene through Unity's Application.LoadLevel when executed, then signals
 * completion straight away.
 */
using System;
using UnityEngine;

namespace VALVINOR.Commands
{
	public class LoadSceneCommand : Command
	{
		public LoadSceneCommand (String scene)
		{
			_sceneToLoad = scene;
		}
		
		private String _sceneToLoad;
		
		public override void Execute ()
		{
			Application.LoadLevel(_sceneToLoad);
			Complete();
		}
	}
}
