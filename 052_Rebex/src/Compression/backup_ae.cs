/*
 * Enums and an interface for a deflate codec: parse fields, compression direction, block types,
 * codec status and flush modes, plus the contract for feeding input and draining output.
 */
namespace Compression
{
	using System;

	internal enum DeflateField
	{
		BlockHeaderBit = 0,
		BlockCompressType,
		NoCompressLen = 3,
		NoCompressNlen,
		DynamicTree,
		Data,
		Analyze = 15
	}

	internal enum CompressionMode
	{
		Compress,
		Decompress
	}

	internal enum BlockType
	{
		NoCompression = 0x00,
		StaticHuffman = 0x01,
		DynamicHuffman = 0x02
	}

	internal enum CodecStatus
	{
		NewInput = 1,
		MoreOutput = 2,
		Finish = 3
	}

	internal interface IDeflater
	{
		CodecStatus State { get; }
		void SetInput(byte[] buffer, int offset, int count, FlushMode flush);
		int GetOutput(byte[] buffer, int offset, int count);
		int GetAvailableOutput();
	}

	[Flags]
	internal enum FlushMode
	{
		None = 0,
		FlushBlock = 1,
		/// <summary>
		/// FinalBlock (3) includes the FlushBlock bit (1), so a test for FlushBlock also matches a
		/// final flush.
		/// </summary>
		FinalBlock = 3
	}
}
