/*
 * Tells compressing apart from decompressing, with values 0 and 1.
 */
namespace ImapCompression
{
	internal enum CompressionDirection
	{
		Compress = 0,
		Decompress = 1
	}
}
