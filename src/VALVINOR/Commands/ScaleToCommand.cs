/*
 * Moves a GameObject's local scale from its starting value toward a target over the given seconds,
 * one step per frame, then sets the target exactly and completes.
 */
using System.Collections;
using UnityEngine;

namespace VALVINOR.Commands
{
	public class ScaleToCommand : CoroutineCommand
	{
		public ScaleToCommand (GameObject o, Vector3 scale, float seconds)
		{
			_gameObject = o;
			_totalSeconds = seconds;
			_scale = scale;
		}
		
		public override IEnumerator Coroutine ()
		{
			float ellapsedTime = 0;
			Vector3 startScale = _gameObject.transform.localScale;
			
			while(ellapsedTime < _totalSeconds)
			{
				// With 2 seconds and 1 elapsed, the scale is halfway; 0 seconds skips the loop.
				_gameObject.transform.localScale = Vector3.Lerp(startScale, _scale, Mathf.Min(ellapsedTime/_totalSeconds,1));
				ellapsedTime += Time.deltaTime;
				yield return null;
			}
			_gameObject.transform.localScale = _scale;
			Complete();
		}
	
		private GameObject _gameObject;
		private Vector3 _scale;
		private float _totalSeconds;
	}
}
