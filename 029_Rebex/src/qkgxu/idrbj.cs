/*
 * Public three-member int enum with consecutive values from zero to two.
 */
namespace qkgxu;

public enum idrbj : int
{
	frsky = 0,
	zmfgu = 1,
	qugee = 2,
}
