using UnityEngine;

namespace VALVINOR.Commands
{
	/// <summary>
	/// Simply sets the position of a game object
	/// </summary>
	public class SetPosCommand : Command
	{
		public SetPosCommand (GameObject o, Vector3 newPos)
		{
			_gameObject = o;
			_newPos = newPos;
		}
		
		public override void Execute ()
		{
			// This sets the world position, not the local one.
			_gameObject.transform.position = _newPos;
			Complete();
		}
		
		private GameObject _gameObject;
		private Vector3 _newPos;
	}
}
