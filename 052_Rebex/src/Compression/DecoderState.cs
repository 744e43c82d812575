/*
 * Stages a block decoder moves through, from the header bits to the data; the values are not
 * contiguous, since 2 is unused and Analyze is 15.
 */
namespace Compression
{
	internal enum DecoderState
	{
		BlockHeaderBit = 0,
        BlockCompressType = 1,
        NoCompressLen = 3,
        NoCompressNlen = 4,
        DynamicTree = 5,
		Data = 6,
        Analyze = 15
	}
}
