/*
 * Three sequential values from zero, so nlfue is the default.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal enum xgzjg
	{
		nlfue = 0,
		wlqbk = 1,
		vocng = 2
	}
}
