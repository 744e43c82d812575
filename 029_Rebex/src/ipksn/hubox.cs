/*
 * Three byte-backed values from 0 to 2, with ecdoi as the default.
 */
namespace ipksn
{
	internal enum hubox : byte
	{
		ecdoi,
		felnj,
		dxuoy
	}
}
