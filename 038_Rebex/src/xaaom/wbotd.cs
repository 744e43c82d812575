/*
 * Five sequential values, 0 to 4, so ylzkx is the default.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal enum wbotd
	{
		ylzkx = 0,
		bsnmp = 1,
		ftari = 2,
		ruheh = 3,
		xcanw = 4
	}
}
