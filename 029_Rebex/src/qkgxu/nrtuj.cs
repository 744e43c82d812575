/*
 * Int enum with four consecutive values from zero through three.
 */
namespace qkgxu;

internal enum nrtuj : int
{
	bhwse = 0,
	ofzbp = 1,
	upyhl = 2,
	xptzb = 3,
}
