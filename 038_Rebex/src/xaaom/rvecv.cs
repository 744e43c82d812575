/*
 * Three sequential values starting at zero, so dcqmv is the default.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal enum rvecv
	{
		dcqmv = 0,
		jxtnq = 1,
		fbhxl = 2
	}
}
