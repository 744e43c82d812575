/*
 * Int enum with five consecutive values from zero through four.
 */
namespace qkgxu;

internal enum muxyg : int
{
	jttcj = 0,
	thkfo = 1,
	ieguw = 2,
	nansc = 3,
	rivob = 4,
}
