/*
 * Bit flags with a zero member, iydml, and five single-bit members that can be combined with
 * bitwise OR.
 */
using System;

namespace grcdc
{
	[Flags]
	internal enum agdqy
	{
		iydml = 0x0,
		mlhbg = 0x1,
		etvtv = 0x2,
		dusan = 0x4,
		kamdm = 0x8,
		xsfcf = 0x10
	}
}
