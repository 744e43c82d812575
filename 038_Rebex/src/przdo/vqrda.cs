// Written from its caller (kudfu.frtwl): HMAC (RFC 2104) over any hash, for where the platform HMAC is not used.
using System;
using System.Security.Cryptography;
using HashAlgorithm = System.Security.Cryptography.HashAlgorithm;

namespace przdo
{
	/// <summary>
	/// HMAC over the given hash; with a null key a random one of the hash's block size is made.
	/// </summary>
	internal class vqrda : KeyedHashAlgorithm
	{
		private readonly HashAlgorithm hash;
		private readonly int blockSize;
		private byte[] innerPad;
		private byte[] outerPad;
		private bool started;

		public vqrda(HashAlgorithm hash, byte[] key)
		{
			if (hash == null)
			{
				throw new ArgumentNullException("hash");
			}
			this.hash = hash;
			HashSizeValue = hash.HashSize;
			blockSize = hash.HashSize > 256 ? 128 : 64;
			if (key == null)
			{
				key = RandomNumberGenerator.GetBytes(blockSize);
			}
			Key = key;
		}

		public override byte[] Key
		{
			get
			{
				return (byte[])KeyValue.Clone();
			}
			set
			{
				byte[] key = value;
				if (key.Length > blockSize)
				{
					key = hash.ComputeHash(key);
				}
				KeyValue = (byte[])value.Clone();
				innerPad = new byte[blockSize];
				outerPad = new byte[blockSize];
				for (int i = 0; i < blockSize; i++)
				{
					byte k = i < key.Length ? key[i] : (byte)0;
					innerPad[i] = (byte)(k ^ 0x36);
					outerPad[i] = (byte)(k ^ 0x5c);
				}
				Initialize();
			}
		}

		public override void Initialize()
		{
			hash.Initialize();
			started = false;
		}

		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			if (!started)
			{
				hash.TransformBlock(innerPad, 0, innerPad.Length, null, 0);
				started = true;
			}
			hash.TransformBlock(array, ibStart, cbSize, null, 0);
		}

		protected override byte[] HashFinal()
		{
			if (!started)
			{
				hash.TransformBlock(innerPad, 0, innerPad.Length, null, 0);
			}
			hash.TransformFinalBlock(new byte[0], 0, 0);
			byte[] inner = hash.Hash;
			hash.Initialize();
			hash.TransformBlock(outerPad, 0, outerPad.Length, null, 0);
			hash.TransformFinalBlock(inner, 0, inner.Length);
			byte[] result = hash.Hash;
			hash.Initialize();
			started = false;
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				hash.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
