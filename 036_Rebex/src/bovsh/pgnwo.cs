/*
 * Four single-bit flags, 1 to 8, combinable with bitwise OR.
 */
using System;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
	[Flags]
	enum pgnwo {
		aljyo = 1,
		flfre = 2,
		jjsir = 4,
		zrnwp = 8,
	}

}
