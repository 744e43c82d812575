/*
 * Block states used by rtmnt: taking input, compressing, output ready.
 */
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden
	enum fwrtj {
		qmrcc,
		qdutn,
		ddchl,
	}

}
