/*
 * Sequential values 1 to 0x14 with no zero member, so default(qqizs) is 0 and matches no name.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal enum qqizs
	{
		apxjs = 1,
		dnchp = 2,
		nmtcy = 3,
		kitgz = 4,
		tjowj = 5,
		hgyki = 6,
		kzyho = 7,
		xvwmu = 8,
		qieww = 9,
		oefkv = 0xA,
		jzmnn = 0xB,
		yhjhi = 0xC,
		auxlx = 0xD,
		xlexc = 0xE,
		niusg = 0xF,
		ycozn = 0x10,
		gmyak = 0x11,
		mkgif = 0x12,
		hwope = 0x13,
		dwavm = 0x14
	}
}
