/*
 * Enumerations for a block-based compressor: its direction, its processing state, which block part
 * it reads next, each block's method, and flush flags.
 */
using System;

namespace Rebex.IO.Compression
{
	internal enum CompressionType
	{
		Compress,
		Decompress
	}

	internal enum CompressorState
	{
		NewInput = 1,
		MoreOutput = 2,
		Finish = 3
	}

	internal enum CompressorNext
	{
		BlockHeaderBit = 0,
		BlockCompressType = 1,
		NoCompressLen = 3,
		NoCompressNlen = 4,
		DynamicTree = 5,
		Data = 6,
		Analyze = 15	
	}

	internal enum BlockCompressionMethod
	{
		NoCompression = 0,
		StaticHuffman = 1,
		DynamicHuffman = 2
	}

	[Flags]
	internal enum BlockFlag
	{
		None = 0,
		FlushBlock = 0x01,
		/// <summary>
		/// FinalBlock includes the FlushBlock bit, so a final block always flushes too.
		/// </summary>
		FinalBlock = 0x02 | FlushBlock
	}
}
