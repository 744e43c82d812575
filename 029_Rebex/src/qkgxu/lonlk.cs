/*
 * Public int enum mixing zero, negative values from -1 to -5, and positive values 42 to 46, 48 and
 * 112.
 */
namespace qkgxu;

public enum lonlk : int
{
	rmzjl = 0,
	wcvak = -1,
	ffkjs = -2,
	nsits = -3,
	bhmpi = -4,
	ctizd = -5,
	qkesb = 42,
	ifbba = 43,
	cuagv = 44,
	idfyv = 45,
	xexyj = 48,
	rxcgk = 112,
	jdbhg = 46,
}
