/*
 * Next-step markers for a compression state machine; the values skip 2 and 7 through 14.
 */
namespace Rebex.IO.Compression
{
	internal enum CompressorNext
	{
		BlockHeaderBit = 0,
		BlockCompressType = 1,
		NoCompressLen = 3,
		NoCompressNlen = 4,
		DynamicTree = 5,
		Data = 6,
		Analyze = 15,
	}
}
