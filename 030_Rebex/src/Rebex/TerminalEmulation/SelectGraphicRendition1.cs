/*
 * Combinable rendition flags: LightColor is 1 and Bold is 8, so both together give 9.
 */
using System;

namespace Rebex.TerminalEmulation
{
	[Flags]
	public enum SelectGraphicRendition1 : int
	{
		LightColor = 1,
		Bold = 8,
	}
}
