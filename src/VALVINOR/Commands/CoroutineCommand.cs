using System.Collections;
using UnityEngine;

namespace VALVINOR.Commands
{
	/// <summary>
	/// A command whose work runs as a coroutine, on a runner that the command makes itself
	/// </summary>
	public abstract class CoroutineCommand : Command
	{
		public abstract IEnumerator Coroutine ();

		public override void Execute ()
		{
			// The runner is made on first use, and again once the engine has destroyed it, as a
			// scene load does.
			if(_runner == null)
			{
				_runner = new GameObject("CoroutineCommand").AddComponent<CoroutineRunner>();
			}
			_runner.StartCoroutine(Coroutine());
		}

		private class CoroutineRunner : MonoBehaviour
		{
		}

		private static CoroutineRunner _runner;
	}
}
