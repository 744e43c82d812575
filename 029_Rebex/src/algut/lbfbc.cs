/*
 * Byte-backed states 0 to 2; the default is unnbj.
 */
using Rebex.Common;

namespace algut;

internal enum lbfbc : byte
{
	unnbj = 0,
	feqpw = 1,
	zsozd = 2
}
