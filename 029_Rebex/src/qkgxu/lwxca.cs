/*
 * Int enum with the values 0, 1, 2 and 4; no member has the value 3.
 */
namespace qkgxu;

internal enum lwxca : int
{
	otygk = 0,
	drvuz = 1,
	rzuon = 2,
	ymdyc = 4,
}
