/*
 * Named non-consecutive integer codes; a cast from any other integer yields an unnamed value.
 */
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden
	enum cfnyh {
		fsytq = 0x6601,
		bbgdo = 0x6602,
		vfboa = 0x6603,
		yrcrm = 0x6609,
		setnh = 0x660e,
		rhtfe = 0x660f,
		yvili = 0x6610,
		dbzlh = 0x6702,
		tpxlj = 0x6720,
		suajk = 0x6721,
		ixrbz = 0x6801,
	}

}
