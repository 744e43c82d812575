/*
 * Supporting types for block compression: block flags, codec states and next-step markers, plus an
 * ICompressor contract that takes input, fills output buffers and finishes.
 */
namespace Rebex.IO.Compression
{
	[System.Flags]
	internal enum BlockFlag
	{
		None			= 0,
		FlushBlock		= 1,
		/// <summary>
		/// The value 3 includes the FlushBlock bit, so a check for FlushBlock also succeeds on a
		/// final block.
		/// </summary>
		FinalBlock		= 2 | FlushBlock,
	}

	internal enum CompressionType
	{
		Compress	= 0,
		Decompress	= 1,
	}

	internal enum CompressorNext
	{
		BlockHeaderBit			= 0,
		BlockCompressType		= 1,
		NoCompressLen			= 3,
		NoCompressNlen			= 4,
		DynamicTree				= 5,
		Data					= 6,
		Analyze					= 15,
	}

	internal enum CompressorState
	{
		NewInput	= 1,
		MoreOutput	= 1 << 1,
		Finish		= 3,
	}

	internal interface ICompressor
	{
		CompressorState State { get; }

		void SetInput(byte[] input, int offset, int count, BlockFlag flag);

		int Process(byte[] output, int offset, int count);

		int Finish();
	}
}
