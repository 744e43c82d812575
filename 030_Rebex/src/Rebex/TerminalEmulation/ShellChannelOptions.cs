/*
 * Combinable shell-channel options, one bit each; Shell with Terminal gives 3.
 */
using System;

namespace Rebex.TerminalEmulation
{
	[Flags]
	public enum ShellChannelOptions : int
	{
		Shell = 1,
		Terminal = 2,
		RemoteExecute = 4,
		AwaitingPrompt = 8,
	}
}
