using System.Collections;
using UnityEngine;

namespace VALVINOR.Commands
{
	public class MoveFromCommand : CoroutineCommand
	{
		public MoveFromCommand (GameObject o, Vector3 origin, float seconds)
		{
			_gameObject = o;
			_totalSeconds = seconds;
			_from = origin;
		}
		
		public override IEnumerator Coroutine ()
		{
			float ellapsedTime = 0;
			// The object's current position is the end point, so the object jumps to _from and
			// then slides back.
			Vector3 endPos = _gameObject.transform.position;
			
			// The loop exits as soon as elapsed time reaches _totalSeconds, before the last step,
			// so the object is placed at endPos after it.
			while(ellapsedTime < _totalSeconds)
			{
				_gameObject.transform.position = Vector3.Lerp(_from, endPos, Mathf.Min(ellapsedTime/_totalSeconds,1));
				ellapsedTime += Time.deltaTime;
				yield return null;
			}
			_gameObject.transform.position = endPos;
			Complete();
		}
		
		private GameObject _gameObject;
		private Vector3 _from;
		private float _totalSeconds;
	}
}
