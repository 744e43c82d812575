/*
 * A codec takes input through SetInput with a flush mode and hands its results out through
 * GetOutput.
 */
namespace Compression
{
	internal interface ICompressionCodec
	{
		CodecState State { get; }
		
		void SetInput(byte[] input, int inputOffset, int inputCount, FlushMode flushMode);
		
		int GetOutput(byte[] output, int outputOffset, int outputCount);

		int GetPendingOutputCount();
	}
}
