/*
 * Every member is a single bit. The bits run 1 to 0x4000, skip 0x8000, run 0x10000 to 0x800000,
 * skip 0x1000000, then end with 0x2000000 and 0x4000000. There is no zero member.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	[Flags]
	internal enum zsjzo
	{
		aaxtz = 1,
		krigb = 2,
		dmqjm = 4,
		vmmhm = 8,
		yqgdr = 0x10,
		pujck = 0x20,
		avnzw = 0x40,
		rujgf = 0x80,
		ojkhi = 0x100,
		iuyss = 0x200,
		xskql = 0x400,
		vogga = 0x800,
		qebtt = 0x1000,
		oqmib = 0x2000,
		thvda = 0x4000,
		xfdrt = 0x10000,
		zccrg = 0x20000,
		epffo = 0x40000,
		nzwnh = 0x80000,
		ivugg = 0x100000,
		szlnk = 0x200000,
		kjpfl = 0x400000,
		vcrik = 0x800000,
		rxprn = 0x2000000,
		qgtqi = 0x4000000
	}
}
