/*
 * Completes after waiting the given number of seconds, using Unity's WaitForSeconds inside its
 * coroutine.
 */
using UnityEngine;
using System.Collections;

namespace VALVINOR.Commands
{
	public class WaitCommand : CoroutineCommand
	{
		public WaitCommand (float length)
		{
			_length = length;
		}
		
		public override IEnumerator Coroutine ()
		{
			yield return new WaitForSeconds(_length);
			Complete();
		}
		
		private float _length;
	}
}
