/*
 * Item bits; All (0x627) is the union of the six listed bits.
 */
using System;

namespace velmetor
{
	[Flags]
	internal enum ItemFlags
	{
		Bit0 = 1,
		Bit1 = 2,
		Bit2 = 4,
		Bit5 = 0x20,
		Bit9 = 0x200,
		Bit10 = 0x400,
		All = 0x627
	}
}
