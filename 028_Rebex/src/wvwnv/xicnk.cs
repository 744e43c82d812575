/*
 * Bit flags in which none is 0x1 rather than zero, and all (0x7F) is the OR of every other member.
 */
using System;

namespace wvwnv
{
	[Flags]
	internal enum xicnk : uint
	{
		none = 0x1,
		DIR = 0x2,
		CDIR = 0x4,
		PDIR = 0x8,
		file = 0x10,
		device = 0x20,
		link = 0x40,
		all = 0x7F,
	}
}
