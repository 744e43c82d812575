/*
 * Bit flags stored as a long; Bit0 to Bit6 are 1 to 64, and None is zero.
 */
using System;

namespace bovsh
{
	[Flags]
	public enum ExtensionOptions : long
	{
		None = 0L,
		Bit0 = 1L,
		Bit1 = 2L,
		Bit2 = 4L,
		Bit3 = 8L,
		Bit4 = 16L,
		Bit5 = 32L,
		Bit6 = 64L
	}
}
