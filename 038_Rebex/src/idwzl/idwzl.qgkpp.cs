/*
 * Computes HMAC-MD5 with a 64-byte block, padding the key with 0x36 for the inner hash and 0x5C
 * for the outer hash.
 */
using Rebex.Security.Cryptography;
using System;
using System.Security.Cryptography;

namespace idwzl
{
	internal class qgkpp
	{
		private readonly byte[] key;

		public qgkpp(byte[] key)
		{
			if (key == null) throw new ArgumentNullException("key");
			// Keys longer than the block are replaced by their 16-byte MD5 digest. Shorter keys
			// are used as given, and pad bytes past the key length keep the plain pad value, which
			// equals XOR with zero padding.
			if (key.Length > 64)
			{
				key = HashingAlgorithm.ComputeHash(HashingAlgorithmId.MD5, key);
			}
			this.key = key;
		}

		public byte[] qxluo(byte[] data)
		{
			var hash = new HashingAlgorithm(HashingAlgorithmId.MD5);
			var inner = new byte[64 + data.Length];
			// For a 10-byte input, inner is 74 bytes and outer is 64 + 16 = 80 bytes, because MD5
			// output is 128 bits.
			var outer = new byte[64 + hash.HashSize / 8];
			for (int i = 0; i < 64; i++)
			{
				inner[i] = 54;
				outer[i] = 92;
			}
			for (int i = 0; i < key.Length; i++)
			{
				inner[i] ^= key[i];
				outer[i] ^= key[i];
			}
			data.CopyTo(inner, 64);
			data = hash.ComputeHash(inner);
			data.CopyTo(outer, 64);
			return hash.ComputeHash(outer);
		}
	}
}
