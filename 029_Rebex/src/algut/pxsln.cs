using Rebex.Common;

namespace algut;

/// <summary>
/// Byte-backed values 0 to 2; the default is bcyrq.
/// </summary>
internal enum pxsln : byte
{
	bcyrq = 0,
	zcned = 1,
	ybwzt = 2
}
