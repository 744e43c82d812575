// Written from its callers (rshtq.iyatl): ChaCha20-Poly1305 AEAD encryption (RFC 8439) on .NET's ChaCha20Poly1305.
using System.Security.Cryptography;
using Rebex;

namespace przdo
{
	internal sealed class zwvup : Rebex.Security.Cryptography.IAeadEncryptor
	{
		private readonly ChaCha20Poly1305 aead;

		public zwvup(byte[] key)
		{
			aead = new ChaCha20Poly1305(key);
		}

		public int Encrypt(ArrayView<byte> inputBuffer, ArrayView<byte> outputBuffer, ArrayView<byte> iv, ArrayView<byte> authTag, ArrayView<byte> aaData)
		{
			// The 16-byte tag is written into authTag.
			aead.Encrypt(iv, inputBuffer, outputBuffer.Slice(0, inputBuffer.Length), authTag, aaData);
			return inputBuffer.Length;
		}

		public void Dispose()
		{
			aead.Dispose();
		}
	}
}
