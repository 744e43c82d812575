/*
 * Ushort codes where emvbg equals fjlef (20) and nfbyt equals jcrjm (45).
 */
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden
	enum hgpki : ushort {
		uutcj = 10,
		hptcl = 11,
		emvbg = 20,
		fjlef = 20,
		ufrwf = 21,
		ppwak = 25,
		yxubv = 27,
		nfbyt = 45,
		ylvsh = 62,
		jcrjm = 45,
	}

}
