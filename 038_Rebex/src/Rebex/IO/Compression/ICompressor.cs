/*
 * Codec contract: supply input with a block flag, then pull output through Process.
 */
namespace Rebex.IO.Compression
{
	internal interface ICompressor
	{
		CompressorState State { get; }
		void SetInput(byte[] input, int offset, int count, BlockFlag flag);
		int Process(byte[] output, int offset, int count);
		int Finish();
	}
}
