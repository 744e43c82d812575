/*
 * Public four-member int enum numbered consecutively from zero to three.
 */
namespace qkgxu;

public enum klewi : int
{
	zijnr = 0,
	vrlas = 1,
	owvvg = 2,
	hnwrn = 3,
}
