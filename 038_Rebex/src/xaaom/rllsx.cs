/*
 * Holds two compile-time int constants, 15 and 16, which are inlined at each use site.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal static class rllsx
	{
		internal const int rueww = 15;

		internal const int tlelo = 16;
	}
}
