/*
 * Unsigned 16-bit codes in three groups: low values up to 33, 256 through 260, and 4587 through
 * 4589, declared unsorted.
 */
namespace sjqkt;

internal enum ezusw : ushort
{
	ezmjj = 0,
	vlucd = 23,
	dmtvx = 24,
	gxhbr = 25,
	otldb = 29,
	xuthx = 30,
	zobmy = 31,
	fmyxv = 32,
	ydzlb = 33,
	wspoy = 256,
	zdrsp = 257,
	fewuj = 258,
	nwbqu = 259,
	dwxfr = 260,
	ffmkl = 4588,
	wdjrz = 4587,
	kpmwr = 4589
}
