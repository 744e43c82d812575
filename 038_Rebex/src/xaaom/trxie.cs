/*
 * Three sequential values from zero, so vvedp is the default.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal enum trxie
	{
		vvedp = 0,
		uljrb = 1,
		raudo = 2
	}
}
