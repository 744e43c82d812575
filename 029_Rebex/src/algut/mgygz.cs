/*
 * Public values 0 to 3 in order; the default is plchu.
 */
using Rebex.Common;

namespace algut;

public enum mgygz : int
{
	plchu = 0,
	bbdab = 1,
	aueov = 2,
	tnpgw = 3
}
