/*
 * Seven single-bit flags; All, 127, is the sum 1+2+4+8+16+32+64 and sets every one.
 */
using System;

namespace xaaom {
	[Flags]
	internal enum ScpFlags:uint {
		Flag1 = 1,
		Flag2 = 2,
		Flag4 = 4,
		Flag8 = 8,
		Flag16 = 16,
		Flag32 = 32,
		Flag64 = 64,
		All = 127
	}
}
