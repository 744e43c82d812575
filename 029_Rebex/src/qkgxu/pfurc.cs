/*
 * Public int enum with four consecutive values from zero to three.
 */
namespace qkgxu;

public enum pfurc : int
{
	sdofz = 0,
	mjobx = 1,
	yavuy = 2,
	yfoim = 3,
}
