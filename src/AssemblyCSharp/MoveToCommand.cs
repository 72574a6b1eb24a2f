using System.Collections;
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// Empty placeholder that is not a Command.
	/// </summary>
	public class MoveTo
	{
		public MoveTo ()
		{
		}
	}
}

namespace VALVINOR.Commands
{
	public class MoveToCommand : CoroutineCommand
	{
		public MoveToCommand (GameObject o, Vector3 destination, float seconds)
		{
			_gameObject = o;
			_totalSeconds = seconds;
			_to = destination;
		}
		
		public override IEnumerator Coroutine ()
		{
			float ellapsedTime = 0;
			// The start is read when the coroutine runs, not at construction, so moves queued
			// earlier are taken into account.
			Vector3 startPos = _gameObject.transform.position;
			
			while(ellapsedTime < _totalSeconds)
			{
				// For example, with 1 second and 0.25 seconds elapsed, the position is a quarter
				// of the way to _to. With 0 seconds the loop never runs and the object is placed
				// at _to at once.
				_gameObject.transform.position = Vector3.Lerp(startPos, _to, Mathf.Min(ellapsedTime/_totalSeconds,1));
				ellapsedTime += Time.deltaTime;
				yield return null;
			}
			_gameObject.transform.position = _to;
			Complete();
		}
	
		private GameObject _gameObject;
		private Vector3 _to;
		private float _totalSeconds;
	}
}
