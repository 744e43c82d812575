/*
 * Single-bit status flags for bits 0 to 7 and bit 15; no member covers bits 8 to 14.
 */
using System;

namespace fenronix
{
	[Flags]
	internal enum StatusBits
	{
		Bit7 = 0x80,
		Bit6 = 0x40,
		Bit5 = 0x20,
		Bit4 = 0x10,
		Bit3 = 0x08,
		Bit2 = 0x04,
		Bit1 = 0x02,
		Bit0 = 0x01,
		Bit15 = 0x8000
	}
}
