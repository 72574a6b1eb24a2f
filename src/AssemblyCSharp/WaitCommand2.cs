/*
 * A class with an empty default constructor and nothing else in it.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	public class WaitCommand2
	{
		public WaitCommand2 ()
		{
		}
	}
}
