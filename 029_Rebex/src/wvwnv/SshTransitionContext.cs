/*
 * Derives SSH session keys from the shared secret and the exchange hash. SshHashKeyContext keeps
 * the secret and one hash transform. SshKeyDeriver asks that context to hash the secret followed
 * by the exchange hash, a one-letter key type and the session ID. It extends the output with
 * further hashes until the requested length is filled.
 */
using System;
using System.IO;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;


namespace wvwnv
{
	internal abstract class SshKeyContext
	{
		public SshKeyDeriver CreateKeyDeriver(byte[] exchangeHash, byte[] sessionId)
		{
			return new SshKeyDeriver(this, exchangeHash, sessionId);
		}

		public abstract byte[] ComputeHash(byte[] key, byte[] data);

		public abstract void Dispose();
	}

	internal class SshKeyDeriver
	{
		private readonly SshKeyContext context;
		private readonly byte[] exchangeHash;
		private readonly byte[] sessionId;

		public SshKeyDeriver(SshKeyContext first, byte[] exchangeHash, byte[] sessionId)
		{
			this.context = first;
			this.exchangeHash = exchangeHash;
			this.sessionId = sessionId;
		}

		public byte[] DeriveKey(char type, int length)
		{
			if (length == 0)
			{
				return new byte[0];
			}

			MemoryStream ms = new MemoryStream();
			ms.Write(this.exchangeHash, 0, this.exchangeHash.Length);
			ms.WriteByte((byte)type);
			ms.Write(this.sessionId, 0, this.sessionId.Length);
			byte[] hash = context.ComputeHash(null, ms.ToArray());
			// Cutting the stream back to the exchange hash means each later round hashes the
			// exchange hash plus all blocks produced so far. Example with a 32-byte hash and
			// length 40: the first block gives 32 bytes, then that block is appended and a second
			// hash supplies the last 8.
			ms.SetLength(this.exchangeHash.Length);

			byte[] res = new byte[length];
			int pos = 0;
			while (true)
			{
				int cb = Math.Min(hash.Length, length - pos);
				Array.Copy(hash, 0, res, pos, cb);
				pos += cb;
				if (pos == length)
				{
					break;
				}

				ms.Write(hash, 0, hash.Length);

				hash = context.ComputeHash(null, ms.ToArray());
			}

			return res;
		}
	}

	internal class SshHashKeyContext : SshKeyContext
	{
		private readonly Rebex.Security.Cryptography.IHashTransform transform;
		private readonly byte[] sharedSecret;
		private readonly byte[] lengthPrefix;

		public SshHashKeyContext(HashingAlgorithmId alg, byte[] key)
		{
			this.transform = new HashingAlgorithm(alg).CreateTransform();
			this.sharedSecret = key;
			// The secret's length becomes a 4-byte big-endian prefix; a 257-byte secret gives 00
			// 00 01 01.
			this.lengthPrefix = BitConverter.GetBytes(key.Length);

			if (BitConverter.IsLittleEndian)
			{
				Array.Reverse(this.lengthPrefix, 0, lengthPrefix.Length);
			}
		}

		public override byte[] ComputeHash(byte[] data1, byte[] data2)
		{
			if (data1 != null)
			{
				transform.Process(data1, 0, data1.Length);
			}

			transform.Process(this.lengthPrefix, 0, this.lengthPrefix.Length);
			transform.Process(this.sharedSecret, 0, this.sharedSecret.Length);

			if (data2 != null)
			{
				transform.Process(data2, 0, data2.Length);
			}

			byte[] res = transform.GetHash();

			// Every call shares one transform, so resetting it lets the next call start clean.
			transform.Reset();

			return res;
		}

		public override void Dispose()
		{
			transform.Dispose();
		}
	}
}
