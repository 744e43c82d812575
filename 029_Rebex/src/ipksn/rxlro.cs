/*
 * Byte values 1 and 2; no member has the value 0, which fields hold by default.
 */
namespace ipksn
{
	internal enum rxlro : byte
	{
		tjekl = 1,
		lztgl
	}
}
