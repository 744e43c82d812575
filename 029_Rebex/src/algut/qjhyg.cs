/*
 * Public values 0 to 4 in order; the default is ujrpu.
 */
using Rebex.Common;

namespace algut;

public enum qjhyg : int
{
	ujrpu = 0,
	giqdl = 1,
	oexce = 2,
	vhwfz = 3,
	woyfr = 4
}
