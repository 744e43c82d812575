/*
 * Single-bit flags plus named combinations; for example Bit0And6And7 = 0xc1 = 0x80 | 0x40 | 0x01,
 * and Bits2To4And10 = 0x41c = 0x400 | 0x10 | 0x08 | 0x04.
 */
using System;

// ReSharper disable once CheckNamespace

namespace tjfzh
{
	[Flags]
	internal enum ProtocolFlags
	{
		Bit0 = 0x000001,
		Bit1 = 0x000002,
		Bit2 = 0x000004,
		Bit3 = 0x000008,
		Bit4 = 0x000010,
		Bit5 = 0x000020,
		Bit6 = 0x000040,
		Bit7 = 0x000080,
		Bit8 = 0x000100,
		Bit9 = 0x000200,
		Bit10 = 0x000400,
		Bit15 = 0x008000,
		Bit0And5 = 0x000021,
		Bit0And6 = 0x000041,
		Bit0And5And6 = 0x000061,
		Bit0And6And7 = 0x0000c1,
		Bits2To4And10 = 0x00041c,
	}
}
