/*
 * Single-bit flags for bits 0 to 7, plus bit 15.
 */
using System;

namespace velmetor
{
	[Flags]
	internal enum BitFlags
	{
		Bit7 = 0x80,
		Bit6 = 0x40,
		Bit5 = 0x20,
		Bit4 = 0x10,
		Bit3 = 8,
		Bit2 = 4,
		Bit1 = 2,
		Bit0 = 1,
		Bit15 = 0x8000
	}
}
