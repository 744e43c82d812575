/*
 * Int enum with two values, zero and one.
 */
namespace qkgxu;

internal enum nvyuz : int
{
	kwnig = 0,
	nrmso = 1,
}
