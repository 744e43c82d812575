/*
 * Public int enum that names only zero and one; jtoer defines further values by casting.
 */
namespace qkgxu;

public enum lksnj : int
{
	tgcpk = 0,
	uqdrk = 1,
}
