/*
 * Combinable bit flags for the Alt, Shift and Control modifier keys.
 */
using System;

namespace Rebex.TerminalEmulation;

[Flags]
public enum ConsoleModifiers
{
	Alt = 0x1,
	Shift = 0x2,
	Control = 0x4
}
