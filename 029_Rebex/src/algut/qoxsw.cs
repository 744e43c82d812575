/*
 * Three integer states, 0 to 2; the default is aflrw.
 */
using Rebex.Common;

namespace algut;

internal enum qoxsw : int
{
	aflrw = 0,
	ydnmy = 1,
	misyi = 2
}
