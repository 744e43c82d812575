/*
 * Signed internal enum: -4 to -1, then 1 to 6, then sparse codes up to 0x1E; 0 has no name.
 */
namespace egurq;

internal enum hdjjx
{
	twtjm = -4,
	udubt = -3,
	acybw = -2,
	fcphp = -1,
	vmuoq = 1,
	nupim = 2,
	fmaun = 3,
	vldqh = 4,
	egorb = 5,
	sccln = 6,
	vqzxc = 0xC,
	heblu = 0xA,
	qgllm = 0x10,
	yfrmx = 0x11,
	olmfl = 0x13,
	xanih = 0x14,
	fuoij = 0x16,
	gitaf = 0x17,
	kwdrp = 0x18,
	wicrr = 0x19,
	ahbmi = 0x1A,
	intnw = 0x1B,
	tntbj = 0x1C,
	sncyj = 0x1E
}
