/*
 * Tells whether a codec compresses or decompresses its data.
 */
namespace Compression
{
	internal enum CodecDirection
	{
		Compress = 0,
		Decompress = 1
	}
}
