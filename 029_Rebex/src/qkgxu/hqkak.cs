/*
 * Defines a three-member int enum numbered zero to two, so the default value is vqwym.
 */
namespace qkgxu;

internal enum hqkak : int
{
	vqwym = 0,
	otnwo = 1,
	yigjf = 2,
}
