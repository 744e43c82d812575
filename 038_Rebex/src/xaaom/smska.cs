/*
 * Non-contiguous values 0, 1, 2, 4, 6 and 7. sqqjp is the zero default, and 3 and 5 have no name.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal enum smska
	{
		sqqjp = 0,
		uxqud = 1,
		uryfw = 2,
		jhsnl = 4,
		xwfae = 6,
		cuzny = 7
	}
}
