/*
 * Unsigned 16-bit codes in two clusters, 23 to 33 with gaps and 256 to 260, plus rnacu = 0.
 */
using Rebex.Common;

namespace algut;

internal enum mqvej : ushort
{
	rnacu = 0,
	crsgy = 23,
	bxehr = 24,
	sjqnu = 25,
	eryqy = 29,
	rrvpd = 30,
	wrjzh = 31,
	htmge = 32,
	bcngo = 33,
	cvids = 256,
	pzwuc = 257,
	zehwq = 258,
	blwxk = 259,
	ufdxl = 260
}
