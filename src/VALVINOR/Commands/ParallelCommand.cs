using System;
using UnityEngine;
using System.Collections.Generic;

namespace VALVINOR.Commands
{
	/// <summary>
	/// Takes a list of commands and executes them simultaneously, completes only when 
	/// all commands have completed
	/// </summary>
	public class ParallelCommand : Command
	{
		public ParallelCommand (params Command[] commands)
		{
			_commands = new List<Command>(commands);
		}

		/// <summary>
		/// Gets the commands.
		/// </summary>
		/// <value>The commands.</value>
		public List<Command> Commands
		{
			get{return _commands;}
		}
		
		public override void Execute ()
		{
			//no commands to execute, complete right away
			if(_commands.Count == 0)
			{
				Complete();
			}

			// The count is reset so the command can be executed again.
			_commandCompleteCount = 0;

			//otherwise execute all the commands!
			for(int i = 0; i < _commands.Count; i++)
			{
				// The handler is attached before Execute because a sub-command that completes
				// synchronously fires OnComplete inside Execute.
				_commands[i].OnComplete += onSubCommandCompleted;
				_commands[i].Execute();
			}
		}
		
		private void onSubCommandCompleted()
		{
			_commandCompleteCount++;
			//all the commands are complete, complete this command
			if(_commandCompleteCount == _commands.Count)
			{
				// All handlers are detached once every sub-command is done, so reusing the
				// sub-commands elsewhere does not call back here.
				for(int i = 0; i < _commands.Count; i++)
				{
					_commands[i].OnComplete -= onSubCommandCompleted;
				}
				Complete();
			}
		}
		
		private List<Command> _commands;
		private int _commandCompleteCount;
	}
}
