/*
 * Sets a sprite renderer's color in one step when executed and completes at once.
 */
using UnityEngine;

namespace VALVINOR.Commands
{
	public class SetColorCommand : Command
	{
		public SetColorCommand(SpriteRenderer r, Color c)
		{
			_spriteRenderer = r;
			_color = c;
		}

		public override void Execute ()
		{
			_spriteRenderer.color = _color;
			Complete ();
		}

		private SpriteRenderer _spriteRenderer;
		private Color _color;
	}
}
