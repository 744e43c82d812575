/*
 * Selects whether a deflate stream compresses or decompresses data.
 */
namespace Rebex.Zip
{
	internal enum DeflateMode
	{
		Compress,
		Decompress
	}
}
