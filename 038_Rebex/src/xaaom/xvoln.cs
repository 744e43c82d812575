using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal enum xvoln
	{
		/// <summary>
		/// Zero is a named member, so a default value maps to vmexm.
		/// </summary>
		vmexm = 0,
		iqduv = 1,
		odxgn = 2
	}
}
