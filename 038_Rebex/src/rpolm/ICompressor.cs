/*
 * Compressor whose Mode states its direction; Write takes a FlushMode per call and Read copies
 * output into a caller buffer.
 */
namespace rpolm
{
	internal interface ICompressor
	{
		CompressionMode Mode { get; }
		void Write(byte[] buffer, int offset, int count, FlushMode flush);
		int Read(byte[] buffer, int offset, int count);
		int GetPendingLength();
	}
}
