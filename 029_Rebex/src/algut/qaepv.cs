using Rebex.Common;

namespace algut;

/// <summary>
/// Integer codes listed out of order; esrmb = 65281 = 0xFF01 lies far above the rest.
/// </summary>
internal enum qaepv : int
{
	mnaku = 10,
	ifurk = 11,
	ithku = 13,
	esrmb = 65281,
	ihyqy = 16,
	phebn = 23,
	emrsj = 0,
	venmm = 5
}
