/*
 * Public two-member int enum with the values zero and one.
 */
namespace qkgxu;

public enum kzuqj : int
{
	zdwdp = 0,
	rnbzv = 1,
}
