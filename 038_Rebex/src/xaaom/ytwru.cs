/*
 * Flags in which gxjpi (0x627) is the union of all five other bits: 1+2+4+0x20+0x200+0x400.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	[Flags]
	internal enum ytwru
	{
		dlrip = 1,
		fxdlz = 2,
		nsuvn = 4,
		kvgpv = 0x20,
		bjahq = 0x200,
		jnmag = 0x400,
		gxjpi = 0x627
	}
}
