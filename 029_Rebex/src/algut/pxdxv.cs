using Rebex.Common;

namespace algut;

/// <summary>
/// Three integer states, 0 to 2; the default is pyazr.
/// </summary>
internal enum pxdxv : int
{
	pyazr = 0,
	fbhqd = 1,
	unqls = 2
}
