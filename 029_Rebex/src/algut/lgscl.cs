/*
 * Public enum with one member, nlcah = 0, which is also its default.
 */
using Rebex.Common;

namespace algut;

public enum lgscl : int
{
	nlcah = 0
}
