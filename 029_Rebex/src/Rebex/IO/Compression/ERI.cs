/*
 * Declares seven enumeration values; 0x02 is skipped and the last is 0x0f.
 */
namespace Rebex.IO.Compression
{
	internal enum ERI
	{
		Q = 0x00,
		B = 0x01,
		W = 0x03,
		I = 0x04,
		L = 0x05,
		N = 0x06,
		V = 0x0f
	}
}
