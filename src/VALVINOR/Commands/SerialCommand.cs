using System;
using System.Collections.Generic;

namespace VALVINOR.Commands
{
	/// <summary>
	/// Takes a list of commands and executes them serially, completes once all the commands
	/// have completed
	/// </summary>
	public class SerialCommand : Command
	{
		/// <summary>
		/// Gets the commands.
		/// </summary>
		/// <value>The commands.</value>
		public List<Command> Commands
		{
			get{return _commands;}
		}

		public SerialCommand (params Command[] commands)
		{
			_commands = new List<Command>(commands);
		}
		
		public override void Execute ()
		{
			// An empty list completes at once and returns, because indexing _commands[0] would
			// throw.
			if(_commands.Count == 0)
			{
				Complete();
				return;
			}
			_currentCommand = 0;
			Command c = _commands[_currentCommand];
			c.OnComplete += onSubCommandCompleted;
			c.Execute();
		}
		
		private void onSubCommandCompleted()
		{

			// The handler is detached before the next command starts, so a command that appears
			// twice in the list is not counted twice.
			Command c = _commands[_currentCommand];
			c.OnComplete -= onSubCommandCompleted;
			_currentCommand++;
			//all the commands are complete, complete this command
			if(_currentCommand == _commands.Count)
			{
				
				Complete();
			}
			else
			{
				c = _commands[_currentCommand];
				// The handler is attached before Execute so synchronous commands chain through
				// recursion in this same frame.
				c.OnComplete += onSubCommandCompleted;
				c.Execute();
			}
		}
		
		private List<Command> _commands;
		private int _currentCommand;
	}
}
