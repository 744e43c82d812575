/*
 * Public ten-member int enum with consecutive values from zero through nine.
 */
namespace qkgxu;

public enum kifcc : int
{
	hfpyj = 0,
	eueeg = 1,
	yrmgf = 2,
	uweeo = 3,
	atlcc = 4,
	alfft = 5,
	abban = 6,
	lnmft = 7,
	fmvzr = 8,
	anlor = 9,
}
