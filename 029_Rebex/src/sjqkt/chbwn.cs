/*
 * Bit flags over five single bits; kaprn is 0x1F, all five combined.
 */
using System;

namespace sjqkt;

[Flags]
internal enum chbwn : int
{
	yhnwm = 0,
	rrlvp = 1,
	cznqb = 2,
	buypt = 4,
	ffjzz = 8,
	hvrag = 0x10,
	kaprn = 0x1F
}
