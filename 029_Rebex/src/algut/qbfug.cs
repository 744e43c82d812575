using Rebex.Common;

namespace algut;

/// <summary>
/// Byte values 1 and 2; default(qbfug) is 0, which has no name.
/// </summary>
internal enum qbfug : byte
{
	leebw = 1,
	xsnvi = 2
}
