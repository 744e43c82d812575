/*
 * Public int enum where, apart from zero, the values run consecutively from 768 to 772.
 */
namespace qkgxu;

public enum jsesn : int
{
	yfxch = 0,
	vdehl = 768,
	tdfqy = 769,
	vdptf = 770,
	stdyv = 771,
	dayzl = 772,
}
