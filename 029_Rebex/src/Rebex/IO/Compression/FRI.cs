/*
 * Three values starting at 0x01, so zero names no member.
 */
namespace Rebex.IO.Compression
{
	internal enum FRI
	{
		Q = 0x01,
		B = 0x02,
		W = 0x03
	}
}
