/*
 * Sparse internal enum of explicit codes from 2 up to 267 (mxgzc); 0 has no name.
 */
namespace egurq;

internal enum qrncd
{
	nytel = 2,
	xeaiy = 3,
	egeac = 5,
	znddz = 6,
	tmloa = 0x12,
	rinat = 0x19,
	ymqny = 0x1D,
	bknxg = 0x1E,
	velcf = 0x20,
	ysbvh = 0x27,
	mrvjn = 0x50,
	anuez = 0x57,
	afxha = 0x6E,
	luqse = 0x70,
	hcsce = 0x7B,
	ujspr = 0x91,
	dbegb = 0xB7,
	bcyqd = 0xCE,
	mxgzc = 267
}
