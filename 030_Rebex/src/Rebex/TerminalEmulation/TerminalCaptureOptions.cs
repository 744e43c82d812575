/*
 * Combinable capture flags; None is 0, and SaveTerminalResolution with SaveHistory gives 6.
 */
using System;

namespace Rebex.TerminalEmulation
{
	[Flags]
	public enum TerminalCaptureOptions : int
	{
		None = 0,
		DoNotHideCursor = 1,
		SaveTerminalResolution = 2,
		SaveHistory = 4,
	}
}
