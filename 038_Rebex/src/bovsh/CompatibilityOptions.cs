/*
 * Bit flags stored as a long; they combine by OR, and None is zero.
 */
using System;

namespace bovsh
{
	[Flags]
	public enum CompatibilityOptions : long
	{
		None = 0L,
		Bit0 = 1L,
		Bit1 = 2L,
		Bit2 = 4L,
		Bit3 = 8L,
		Bit4 = 16L
	}
}
