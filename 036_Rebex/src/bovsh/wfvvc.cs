/*
 * Ushort bit flags; each member is a single bit, so values combine with bitwise OR.
 */
using System;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden
	[Flags]
	enum wfvvc : ushort {
		hbccp = 0x0001,
		pddnv = 0x0002,
		koylv = 0x0004,
		gmifk = 0x0008,
		arbkm = 0x0010,
		bfeyf = 0x0020,
		zvfol = 0x0040,
		jzaki = 0x0800,
		pswyn = 0x2000,
	}

}
