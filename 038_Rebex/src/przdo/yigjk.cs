// Written from its callers (rshtq.ewmkx): ChaCha20-Poly1305 AEAD decryption (RFC 8439) on .NET's ChaCha20Poly1305.
using System.Security.Cryptography;
using Rebex;

namespace przdo
{
	internal sealed class yigjk : Rebex.Security.Cryptography.IAeadDecryptor
	{
		private readonly ChaCha20Poly1305 aead;

		public yigjk(byte[] key)
		{
			aead = new ChaCha20Poly1305(key);
		}

		public int Decrypt(ArrayView<byte> inputBuffer, ArrayView<byte> outputBuffer, ArrayView<byte> iv, ArrayView<byte> authTag, ArrayView<byte> aaData)
		{
			// Throws CryptographicException (AuthenticationTagMismatchException) when the tag does not match.
			aead.Decrypt(iv, inputBuffer, authTag, outputBuffer.Slice(0, inputBuffer.Length), aaData);
			return inputBuffer.Length;
		}

		public void Dispose()
		{
			aead.Dispose();
		}
	}
}
