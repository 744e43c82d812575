/*
 * Single-bit flags built as 1 << n, so BitN equals 2^N; for example Bit10 = 1 << 0x0a = 1024. Bits
 * 15 and 24 have no member, and the highest value, Bit26 = 67108864, still fits in int.
 */
using System;

namespace tjfzh
{
	[Flags]
	internal enum ExtendedFlags
	{
		Bit0 = 1 << 0x00,
		Bit1 = 1 << 0x01,
		Bit2 = 1 << 0x02,
		Bit3 = 1 << 0x03,
		Bit4 = 1 << 0x04,
		Bit5 = 1 << 0x05,
		Bit6 = 1 << 0x06,
		Bit7 = 1 << 0x07,
		Bit8 = 1 << 0x08,
		Bit9 = 1 << 0x09,
		Bit10 = 1 << 0x0a,
		Bit11 = 1 << 0x0b,
		Bit12 = 1 << 0x0c,
		Bit13 = 1 << 0x0d,
		Bit14 = 1 << 0x0e,
		Bit16 = 1 << 0x10,
		Bit17 = 1 << 0x11,
		Bit18 = 1 << 0x12,
		Bit19 = 1 << 0x13,
		Bit20 = 1 << 0x14,
		Bit21 = 1 << 0x15,
		Bit22 = 1 << 0x16,
		Bit23 = 1 << 0x17,
		Bit25 = 1 << 0x19,
		Bit26 = 1 << 0x1a,
	}
}
