/*
 * Runs one command again each time it completes, until it has finished the requested number of
 * times, then completes.
 */
namespace VALVINOR.Commands
{
	/// <summary>
	/// Runs a command X amount of times.
	/// </summary>
	public class RepeatCommand : Command
	{
		public RepeatCommand (Command c, int times)
		{
			_command = c;
			_total = times;
		}
		
		public override void Execute ()
		{
			_count = 0;
			_command.OnComplete += _OnCommandComplete;
			_command.Execute();
		}
		
		private void _OnCommandComplete()
		{
			// With a total of 0 or less, the command still runs once.
			if(_total <= 0)
			{
				Complete();
				return;
			}
			_count++;
			
			// With 3 times, the third completion makes _count 3 and ends the repeat.
			if(_count == _total)
			{
				_command.OnComplete -= _OnCommandComplete;
				Complete();
				return;
			}
			_command.Execute();
		}
		
		private Command _command;
		private int _total;
		private int _count;
	}
}
