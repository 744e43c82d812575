/*
 * Integer values 0 to 3 in order; the default is srcwt.
 */
using Rebex.Common;

namespace algut;

internal enum mpkjk : int
{
	srcwt = 0,
	lzfkw = 1,
	buiag = 2,
	ewpdn = 3
}
