/*
 * Contract for a compressor that takes input through SetInput, yields output through Process and
 * Finish, and reports progress in State.
 */
namespace Rebex.IO.Compression
{
	internal interface ICompressor
	{
		void SetInput(byte[] input, int offset, int count, BlockFlag flag);

		int Process (byte[] output, int offset, int count);

		int Finish();
        	
		CompressorState State { get; }
	}
}
