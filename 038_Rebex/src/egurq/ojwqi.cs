/*
 * Public enum starting at izsop -1; bayqn is 0 and the default, and bwkba is 3.
 */
namespace egurq;

public enum ojwqi
{
	izsop = -1,
	bayqn,
	axsgf,
	xkfzd,
	bwkba
}
