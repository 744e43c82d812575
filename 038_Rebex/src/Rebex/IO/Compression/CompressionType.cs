/*
 * Selects whether a codec compresses or decompresses its input.
 */
namespace Rebex.IO.Compression
{
	internal enum CompressionType
	{
		Compress = 0,
		Decompress = 1,
	}
}
