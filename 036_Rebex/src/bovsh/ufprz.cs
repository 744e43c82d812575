/*
 * Three-valued enumeration whose default, zero, is pinei.
 */
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden
	enum ufprz {
		pinei = 0,
		rxdzk = 1,
		nbvxn = 2,
	}

}
