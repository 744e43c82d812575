/*
 * Byte-backed enum with three values, 0 to 2, stored in one byte.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal enum qlyoq : byte
	{
		xdrgi = 0,
		ciplx = 1,
		djngr = 2
	}
}
