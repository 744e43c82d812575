/*
 * Public codes 0, 1, 2, 4 and 5; the value 3 is unnamed, and the type is not a flags enum.
 */
using Rebex.Common;

namespace algut;

public enum qrlgg : int
{
	cdunu = 0,
	nctnx = 1,
	uerhg = 2,
	botnv = 4,
	ghsbx = 5
}
