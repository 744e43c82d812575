using Rebex.Common;

namespace algut;

/// <summary>
/// Flags of three single bits, 1, 2 and 4, with blkxl = 0 meaning none are set.
/// </summary>
[System.Flags]
internal enum pesnx : int
{
	blkxl = 0,
	lvtht = 1,
	gzhcp = 2,
	oxcxa = 4
}
