/*
 * Byte-backed enumeration of four consecutive values, 0x14 through 0x17.
 */
namespace Rebex.Net
{
	internal enum XHI : byte
	{
		Q = 0x14,
		B = 0x15,
		W = 0x16,
		I = 0x17
	}
}
