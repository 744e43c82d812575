/*
 * Flags enum for screen state; only Modified is defined beyond None.
 */
using System;

namespace Rebex.TerminalEmulation
{
	[Flags]
	internal enum ScreenFlags
	{
		None = 0,
		Modified = 1
	}
}
