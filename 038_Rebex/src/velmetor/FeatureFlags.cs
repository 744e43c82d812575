/*
 * Feature bits; Bit0 and Bit1 get 1 and 2 implicitly, and All (0x1F) is the union of all five.
 */
using System;

namespace velmetor
{
	[Flags]
	internal enum FeatureFlags
	{
		None = 0,
		Bit0,
		Bit1,
		Bit2 = 4,
		Bit3 = 8,
		Bit4 = 0x10,
		All = 0x1F
	}
}
