/*
 * Destroys the given GameObject when executed, skipping the call if it is null, then clears the
 * reference and completes.
 */
using UnityEngine;

namespace VALVINOR.Commands
{
	public class DestroyObjectCommand : Command
	{
		public DestroyObjectCommand(GameObject o)
		{
			_object = o;
		}

		public override void Execute()
		{
			if(_object != null)
			{
				GameObject.Destroy(_object);
			}
			_object = null;
			Complete();
		}

		private GameObject _object;
	}
}
