/*
 * Three integer states, 0 to 2; default(lavuq) is lifwd.
 */
using Rebex.Common;

namespace algut;

internal enum lavuq : int
{
	lifwd = 0,
	oigjp = 1,
	zpwir = 2
}
