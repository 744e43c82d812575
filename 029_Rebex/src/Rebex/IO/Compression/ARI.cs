/*
 * Declares an enumeration with two explicit values, 0x00 and 0x01.
 */
namespace Rebex.IO.Compression
{
	internal enum ARI
	{
		Q = 0x00,
		B = 0x01
	}
}
