/*
 * Reads through an inner stream and skips the crypto header by delegating to the base class's
 * prefix-byte skipping.
 */
namespace Rebex.IO.Compression
{
	internal sealed class ZipCryptoReadStream : PassThroughReadStream
	{
		public ZipCryptoReadStream(System.IO.Stream innerStream) : base(innerStream, false)
		{
		}
		public void SkipCryptoHeader()
		{
			base.SkipPrefixBytes();
		}
	}
}
