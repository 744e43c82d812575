/*
 * Declares an enumeration with consecutive explicit values 0x00, 0x01 and 0x02.
 */
namespace Rebex.IO.Compression
{
	internal enum ORI
	{
		Q = 0x00,
		B = 0x01,
		W = 0x02
	}
}
