/*
 * Public flags where jhpim, 0x7, equals xtfkw, jgbyi and rxkme combined.
 */
using System;

namespace grcdc
{
	[Flags]
	public enum dlabl
	{
		dgsel = 0x0,
		xtfkw = 0x1,
		jgbyi = 0x2,
		rxkme = 0x4,
		jhpim = 0x7,
		vkqeo = 0x8,
		jhmtx = 0x10
	}
}
