/*
 * Flags where vkbey (0x30) contains qfnpn's 0x10 bit and ulefp (0x300) contains kuhkb's 0x100 bit.
 */
using System;

namespace grcdc
{
	[Flags]
	internal enum ytxyk
	{
		gkiqy = 0x1,
		ovdwl = 0x2,
		qfnpn = 0x10,
		vkbey = 0x30,
		kuhkb = 0x100,
		ulefp = 0x300
	}
}
