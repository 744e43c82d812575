/*
 * Names block-decoding stages by fixed numbers; 2 and 7 through 14 have no name.
 */
namespace ImapCompression
{
	internal enum InflateBlockState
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
