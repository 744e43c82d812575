using Rebex.IO.Compression;
using Rebex.Security.Cryptography;
using Rebex.IO.Compression.Checksums;

namespace bovsh {
#line hidden
	/// <summary>
	/// Lifecycle states of an rtmnt block, advancing in declared order.
	/// </summary>
	enum fwrtj {
		qmrcc,
		qdutn,
		ddchl,
	}

}
