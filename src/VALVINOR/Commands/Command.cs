using System;

namespace VALVINOR.Commands
{
	/// <summary>
	/// Base of every command: Execute starts it, and OnComplete fires once it has finished
	/// </summary>
	public abstract class Command
	{
		public event Action OnComplete;

		public abstract void Execute ();

		protected void Complete ()
		{
			if(OnComplete != null)
			{
				OnComplete();
			}
		}
	}
}
