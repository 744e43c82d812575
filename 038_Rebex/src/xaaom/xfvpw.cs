/*
 * Three sequential values from zero, so rcaaa is the default.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal enum xfvpw
	{
		rcaaa = 0,
		ldmwt = 1,
		ahbwh = 2
	}
}
