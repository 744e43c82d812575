/*
 * Byte-backed pair: cgivg is 0 and is the default, rxmvs is 1.
 */
namespace ipksn
{
	internal enum kgdfb : byte
	{
		cgivg,
		rxmvs
	}
}
