/*
 * Defines seven single-bit uint flags from 1 to 64, and xvkux = (1 << 7) - 1 = 127, which is all
 * seven together.
 */
using System;

namespace lwble
{
	[Flags]
	internal enum tdyoq : uint {
		rfndn = 1 << 0,
		ehgxt = 1 << 1,
		unvuw = 1 << 2,
		lsiwp = 1 << 3,
		izpqw = 1 << 4,
		tphqb = 1 << 5,
		cyyfx = 1 << 6,
		xvkux = (1 << 7) -1,
	}
}
