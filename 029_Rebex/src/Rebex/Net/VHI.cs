/*
 * Byte-backed enumeration of ten values from 0x00 through 0x14, with gaps.
 */
namespace Rebex.Net
{
	internal enum VHI : byte
	{
		Q = 0x00,
		B = 0x01,
		W = 0x02,
		I = 0x0b,
		L = 0x0c,
		N = 0x0d,
		V = 0x0e,
		U = 0x0f,
		M = 0x10,
		A = 0x14
	}
}
