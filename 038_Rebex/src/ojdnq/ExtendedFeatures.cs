/*
 * Flag set over bits 0 to 26; bits 15 and 24 have no member, so they never come from named values
 * alone.
 */
using System;
namespace ojdnq;

[Flags]
internal enum ExtendedFeatures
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
	Bit11 = 0x800,
	Bit12 = 0x1000,
	Bit13 = 0x2000,
	Bit14 = 0x4000,
	Bit16 = 0x10000,
	Bit17 = 0x20000,
	Bit18 = 0x40000,
	Bit19 = 0x80000,
	Bit20 = 0x100000,
	Bit21 = 0x200000,
	Bit22 = 0x400000,
	Bit23 = 0x800000,
	Bit25 = 0x2000000,
	Bit26 = 0x4000000
}
