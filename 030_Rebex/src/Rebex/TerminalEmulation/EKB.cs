/*
 * Contract for turning a key press or text into strings, under TerminalOptions held in R.
 */
using System;

namespace Rebex.TerminalEmulation
{

	internal interface EKB
	{

		TerminalOptions R
		{
			get;
			set;
		}

		String T(ConsoleKeyInfo keyInfo);
		String T(String text);

	}
	
}
