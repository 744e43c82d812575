/*
 * Twenty-seven sequential values, 1 to 0x1B. There is no zero member, so a default or
 * uninitialized qstbz holds 0, which has no name.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal enum qstbz
	{
		ndrjp = 1,
		idffx = 2,
		ycsva = 3,
		msczu = 4,
		uksim = 5,
		otefr = 6,
		qdbei = 7,
		okhev = 8,
		ezmko = 9,
		aqemf = 0xA,
		qmawh = 0xB,
		vmsfn = 0xC,
		lcafq = 0xD,
		pfjei = 0xE,
		qwfke = 0xF,
		bblvk = 0x10,
		pydcz = 0x11,
		fyxlk = 0x12,
		qdham = 0x13,
		fhkvv = 0x14,
		rgykr = 0x15,
		udfhi = 0x16,
		sumtw = 0x17,
		gqsld = 0x18,
		flhor = 0x19,
		oxhov = 0x1A,
		twxtn = 0x1B
	}
}
