/*
 * Mutable settings holder that pairs a compression format and method with a key size; the token
 * length limits are set separately after construction.
 */
namespace Rebex.IO.Compression.Streams
{
	internal class SHR
	{
		public CompressionFormat Format;
		public CompressionMethod Method;
		public int KeySize;
		public int MinimumTokenLength;
		public int MaximumTokenLength;

		public SHR(CompressionFormat format, CompressionMethod method, int keySize)
		{
			this.Format = format;
			this.Method = method;
			this.KeySize = keySize;
		}
	}
}
