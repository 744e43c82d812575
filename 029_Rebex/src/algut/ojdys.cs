using Rebex.Common;

namespace algut;

/// <summary>
/// Flags where dtgjd = 15 combines crwsy, hijoe, stfrh and qkmqy (1 | 2 | 4 | 8).
/// </summary>
[System.Flags]
public enum ojdys : int
{
	yqlrx = 0,
	crwsy = 1,
	hijoe = 2,
	stfrh = 4,
	qkmqy = 8,
	dtgjd = 15
}
