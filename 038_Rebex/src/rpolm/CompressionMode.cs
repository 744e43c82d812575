/*
 * Compression direction; Both (3) equals Compress | Decompress numerically, although the enum is
 * not marked Flags.
 */
namespace rpolm
{
	internal enum CompressionMode : int
	{
		Compress = 1,
		Decompress = 2,
		Both = 3,
	}
}
