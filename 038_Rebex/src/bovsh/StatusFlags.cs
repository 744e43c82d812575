/*
 * Internal bit flags, with single bits and a few predefined combined masks.
 */
using System;

namespace bovsh
{
	[Flags]
	internal enum StatusFlags
	{
		Bit0 = 1,
		Bit1 = 2,
		Bit2 = 4,
		Bit3 = 8,
		Bit4 = 0x10,
		Bit5 = 0x20,
		Bit6 = 0x40,
		Bit7 = 0x80,
		Bit8 = 0x100,
		Bit9 = 0x200,
		Bit10 = 0x400,
		Bit15 = 0x8000,
		/// <summary>
		/// Combined masks, for example 0x21 = 0x01 | 0x20 and 0x41C = 0x04 | 0x08 | 0x10 | 0x400.
		/// </summary>
		Bits0And5 = 0x21,
		Bits0And6 = 0x41,
		Bits0And5And6 = 0x61,
		Bits0And6And7 = 0xC1,
		Bits2To4And10 = 0x41C
	}
}
