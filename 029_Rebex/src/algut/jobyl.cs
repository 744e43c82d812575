/*
 * Two public values that start at 1, so default(jobyl) is 0, which has no name.
 */
using Rebex.Common;

namespace algut;

public enum jobyl : int
{
	nbbay = 1,
	lfeay = 2
}
