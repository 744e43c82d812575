/*
 * Byte-backed pair: jqquk is 0 and is therefore the default, ksfwz is 1.
 */
namespace ipksn
{
	internal enum fdrwh : byte
	{
		jqquk = 0,
		ksfwz = 1
	}
}
