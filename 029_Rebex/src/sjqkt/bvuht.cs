/*
 * Int-backed enum with values 0, 1, 2, 4, 5 and 6; no member has 3.
 */
namespace sjqkt;

internal enum bvuht : int
{
	chqoz = 0,
	qsdlv = 1,
	ajejx = 2,
	htzcy = 4,
	gisxu = 5,
	nateg = 6
}
