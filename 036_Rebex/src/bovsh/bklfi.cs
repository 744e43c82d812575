/*
 * Byte-backed enumeration with twenty consecutive members, 0 through 19, so every value fits in
 * one byte.
 */
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden
	enum bklfi : byte {
		cudap = 0,
		lgrjg = 1,
		emwwo = 2,
		clgxh = 3,
		swqqt = 4,
		ivorq = 5,
		ytios = 6,
		vjaoy = 7,
		glxbe = 8,
		qgwcs = 9,
		rtepu = 10,
		nwizr = 11,
		npbti = 12,
		efwbp = 13,
		sypnh = 14,
		yqnya = 15,
		pmytq = 16,
		vasux = 17,
		mqgnl = 18,
		ofqyo = 19,
	}

}
