/*
 * Public values 0 to 3; ormjy.iltac takes one of these as its first argument.
 */
using Rebex.Common;

namespace algut;

public enum qnong : int
{
	dcynf = 0,
	rzzbz = 1,
	kvhfc = 2,
	zzvpg = 3
}
