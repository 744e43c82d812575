/*
 * Computes an SSL 3.0 style MAC as a nested hash. The inner hash covers the key, pad1 (0x36 bytes)
 * and the data, and the outer hash covers the key, pad2 (0x5c bytes) and the inner digest. The key
 * and pads are concatenated, not XORed. For type Mac, key and pad1 go in front of the data when
 * HashCore first runs. For any other type, CalculateHash appends them after the data already in
 * the inner hash.
 */
using System;
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
	// Cf. RFC 2246, section 6.2.3.1.
	internal class Ssl3Mac : KeyedHashAlgorithm
	{
		private HashAlgorithm _hash;
		private string _algName;
		private byte[] _pad1;
		private byte[] _pad2;
		private Ssl3MacType _type;

		public Ssl3Mac(string alg, Ssl3MacType type)
			: this(alg, null, type)
		{
		}

		public Ssl3Mac(string alg, byte[] rgbKey, Ssl3MacType type)
		{
			int padLength;
			switch (alg.ToUpper())
			{
				case "MD5":
					// The pad length depends on the algorithm, 48 bytes for MD5 and 40 for SHA-1.
					// HashSizeValue is given in bits, so 128 bits is the 16-byte MD5 digest.
					padLength = 48;
					base.HashSizeValue = 128;
					break;
				case "SHA1":
					padLength = 40;
					base.HashSizeValue = 160;
					break;
				default:
					throw new ArgumentException("Unsupported algorithm.");
			}

			this._algName = alg;
			this._type = type;

			this._pad1 = new byte[padLength];
			this._pad2 = new byte[padLength];
			for (int i = 0; i < padLength; ++i)
			{
				this._pad1[i] = 0x36;
				this._pad2[i] = 0x5c;
			}

			// With no key supplied, a random 64-byte key is generated. A supplied key is cloned,
			// so later changes to the caller's array do not affect it.
			if (rgbKey == null)
			{
				RandomNumberGenerator s = RandomNumberGenerator.Create();
				this.KeyValue = new byte[64];
				s.GetBytes(this.KeyValue);
			}
			else
			{
				KeyValue = (byte[])rgbKey.Clone();
			}
		}

		public override void Initialize()
		{
			this._hash = null;
		}

		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			// The inner hash is created on the first data block. Initialize sets it back to null,
			// so the next message starts again from the key and pad.
			if (this._hash == null)
			{
				_hash = HashAlgorithm.Create(this._algName);

				if (this._type == Ssl3MacType.Mac)
				{
					_hash.TransformBlock(KeyValue, 0, KeyValue.Length, KeyValue, 0);
					_hash.TransformBlock(this._pad1, 0, this._pad1.Length, this._pad1, 0);
				}
			}

			_hash.TransformBlock(array, ibStart, cbSize, array, ibStart);
		}

		protected override byte[] HashFinal()
		{
			return CalculateHash(this._hash);
		}

		/// <summary>
		/// Also callable directly with an inner hash that the caller has fed: it finishes that hash
		/// and wraps its digest in the outer hash.
		/// </summary>
		public byte[] CalculateHash(HashAlgorithm inner)
		{
			if (this._type != Ssl3MacType.Mac)
			{
				inner.TransformBlock(KeyValue, 0, KeyValue.Length, KeyValue, 0);
				inner.TransformBlock(this._pad1, 0, this._pad1.Length, this._pad1, 0);
			}

			inner.TransformFinalBlock(new byte[0], 0, 0);

			HashAlgorithm outer = HashAlgorithm.Create(this._algName);

			outer.TransformBlock(KeyValue, 0, KeyValue.Length, KeyValue, 0);
			outer.TransformBlock(this._pad2, 0, this._pad2.Length, this._pad2, 0);
			outer.TransformFinalBlock(inner.Hash, 0, inner.Hash.Length);
			byte[] hash = outer.Hash;
			outer.Clear();
			return hash;
		}

		protected override void Dispose(bool disposing)
		{
			if (this._hash != null)
			{
				this._hash.Clear();
				this._hash = null;
			}
			base.Dispose(true);
		}

		~Ssl3Mac()
		{
			this.Clear();
		}
	}
}
