/*
 * Holds hash-based key derivation: a KeyDerivationHash hashes caller data together with a shared
 * secret, and a KeyDeriver built from it stretches one hash result into a key of any requested
 * length. SecretKeyDerivationHash feeds an optional prefix, the secret's 4-byte big-endian length,
 * the secret itself and then the data into one reused hash instance. KeyDeriver always passes a
 * null prefix, so the secret leads every block it hashes. Release disposes the hash instance,
 * after which neither class can compute further blocks.
 */
using Rebex.Security.Cryptography;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
namespace przdo
{
	internal abstract class KeyDerivationHash
	{
		public abstract byte[] ComputeHash(byte[] prefix, byte[] data);

		public abstract void Release();
		public KeyDeriver CreateDeriver(byte[] prefix, byte[] sessionId)
		{
			return new KeyDeriver(this, prefix, sessionId);
		}
	}
	internal class KeyDeriver
	{
		private readonly KeyDerivationHash hash;

		private readonly byte[] prefix;

		private readonly byte[] sessionId;

		public KeyDeriver(KeyDerivationHash hash, byte[] prefix, byte[] sessionId)
		{
			this.hash = hash;
			this.prefix = prefix;
			this.sessionId = sessionId;
		}

		/// <summary>
		/// The first block is the hash of prefix, the single byte of letter, then sessionId. Each
		/// further block is the hash of prefix followed by every block produced so far, and blocks
		/// are copied in order until length bytes are filled. For example, with 32-byte blocks and
		/// length 40, block one fills bytes 0–31 and block two supplies bytes 32–39.
		/// </summary>
		public byte[] DeriveKey(char letter, int length)
		{
			if (length == 0)
			{
				return new byte[0];
			}
			MemoryStream memoryStream = new MemoryStream();
			memoryStream.Write(prefix, 0, prefix.Length);
			memoryStream.WriteByte((byte)letter);
			memoryStream.Write(sessionId, 0, sessionId.Length);
			byte[] block = hash.ComputeHash(null, memoryStream.ToArray());
			// Drops the letter and sessionId so that later blocks chain only prefix and earlier
			// blocks.
			memoryStream.SetLength(prefix.Length);
			byte[] key = new byte[length];
			int filled = 0;
			while (true)
			{
				int count = Math.Min(block.Length, length - filled);
				Array.Copy(block, 0, key, filled, count);
				filled += count;
				if (filled == length)
				{
					break;
				}
				memoryStream.Write(block, 0, block.Length);
				block = hash.ComputeHash(null, memoryStream.ToArray());
			}
			return key;
		}
	}
	internal class SecretKeyDerivationHash : KeyDerivationHash
	{
		private readonly lhecm hashAlgorithm;

		private readonly byte[] secret;

		private readonly byte[] secretLength;

		public SecretKeyDerivationHash(HashingAlgorithmId algorithm, byte[] secret)
		{
			hashAlgorithm = new kudfu(algorithm).eqnbb();
			this.secret = secret;
			// BitConverter gives the host byte order, so the bytes are reversed on little-endian
			// machines to always hash the length as big-endian.
			secretLength = BitConverter.GetBytes(secret.Length);
			if (BitConverter.IsLittleEndian)
			{
				Array.Reverse(secretLength, 0, secretLength.Length);
			}
		}

		public override byte[] ComputeHash(byte[] prefix, byte[] data)
		{
			if (prefix != null)
			{
				hashAlgorithm.cltej(prefix, 0, prefix.Length);
			}
			hashAlgorithm.cltej(secretLength, 0, secretLength.Length);
			hashAlgorithm.cltej(secret, 0, secret.Length);
			if (data != null)
			{
				hashAlgorithm.cltej(data, 0, data.Length);
			}
			byte[] result = hashAlgorithm.vgfke();
			// The same algorithm instance is reused across calls, so this step runs right after
			// each result is taken.
			hashAlgorithm.gimdd();
			return result;
		}

		public override void Release()
		{
			hashAlgorithm.Dispose();
		}
	}
}
