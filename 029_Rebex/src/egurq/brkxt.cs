/*
 * A flags enum in which ppvdl (0x30) includes eqooo's bit and wqtxp (0x300) includes ezcbs's bit.
 */
using System;

namespace egurq
{
	[Flags]
	internal enum brkxt
	{
		vsxrg = 1,
		qtqhl,
		eqooo = 0x10,
		ppvdl = 0x30,
		ezcbs = 0x100,
		wqtxp = 0x300
	}
}
