// Written from its callers (rshtq, 029's vohik and lizpt): AES-GCM AEAD ciphers on .NET's AesGcm.
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace przdo
{
	internal static class lfrzj
	{
		/// <summary>
		/// AES-GCM runs on the platform's validated AES, so it is allowed in FIPS mode.
		/// </summary>
		public static bool gnahp
		{
			get { return true; }
		}

		/// <summary>
		/// Whether AES-GCM with this block size and tag size (in bytes) is available.
		/// </summary>
		public static bool zsgdy(int blockSize, int tagSize)
		{
			return AesGcm.IsSupported && blockSize == 16 && AesGcm.TagByteSizes.MaxSize >= tagSize && AesGcm.TagByteSizes.MinSize <= tagSize;
		}

		public static IAeadDecryptor tgmmi(byte[] key, int blockSize, int tagSize)
		{
			return new Cipher(key, blockSize, tagSize);
		}

		public static IAeadEncryptor gtlae(byte[] key, int blockSize, int tagSize)
		{
			return new Cipher(key, blockSize, tagSize);
		}

		private sealed class Cipher : IAeadDecryptor, IAeadEncryptor
		{
			private readonly AesGcm aes;

			private readonly int tagSize;

			public Cipher(byte[] key, int blockSize, int tagSize)
			{
				if (!zsgdy(blockSize, tagSize))
				{
					throw new CryptographicException("AES-GCM with a " + blockSize + "-byte block and a " + tagSize + "-byte tag is not supported.");
				}
				aes = new AesGcm(key, tagSize);
				this.tagSize = tagSize;
			}

			public int Decrypt(Rebex.ArrayView<byte> inputBuffer, Rebex.ArrayView<byte> outputBuffer, Rebex.ArrayView<byte> iv, Rebex.ArrayView<byte> authTag, Rebex.ArrayView<byte> aaData)
			{
				aes.Decrypt(iv, inputBuffer, authTag.Slice(0, tagSize), outputBuffer.Slice(0, inputBuffer.Length), aaData);
				return inputBuffer.Length;
			}

			public int Encrypt(Rebex.ArrayView<byte> inputBuffer, Rebex.ArrayView<byte> outputBuffer, Rebex.ArrayView<byte> iv, Rebex.ArrayView<byte> authTag, Rebex.ArrayView<byte> aaData)
			{
				aes.Encrypt(iv, inputBuffer, outputBuffer.Slice(0, inputBuffer.Length), authTag.Slice(0, tagSize), aaData);
				return inputBuffer.Length;
			}

			public void Dispose()
			{
				aes.Dispose();
			}
		}
	}
}
