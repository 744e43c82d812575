/*
 * Defines five single-bit flags from 1 to 16; ecdch is 0, so HasFlag(ecdch) is true for every
 * value and only an equality test detects it.
 */
using System;

namespace lwble
{
	[Flags]
	internal enum dqjin : int {
		ecdch = 0,
		
		hirft = 1 << 0,

		jsekb = 1 << 1,

		mjsfy = 1 << 2,

		pfbwi = 1 << 3,

		zuphs = 1 << 4
	}
}
