/*
 * Public enum with explicit consecutive values 0 through 7, with ubbib as the default.
 */
namespace egurq;

public enum fyvuo
{
	ubbib = 0,
	hqnsj = 1,
	dxgqg = 2,
	kcvsk = 3,
	dzxdx = 4,
	cvqcd = 5,
	brlry = 6,
	yzvzi = 7
}
