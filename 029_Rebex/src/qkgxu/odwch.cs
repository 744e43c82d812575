/*
 * Public int enum with three consecutive values from zero to two.
 */
namespace qkgxu;

public enum odwch : int
{
	ovjna = 0,
	koujp = 1,
	ecmpx = 2,
}
