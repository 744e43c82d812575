using System;
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// A hash function (MD5, SHA-1, SHA-2) picked by <see cref="HashingAlgorithmId"/>, plain or keyed (HMAC),
	/// on the platform's implementations. MD4 has none there, so it is not supported.
	/// </summary>
	public class HashingAlgorithm : IDisposable
	{
		private readonly HashingAlgorithmId _algorithm;
		private byte[] _key;

		public HashingAlgorithm(HashingAlgorithmId algorithm)
			: this(algorithm, false)
		{
		}

		/// <summary>
		/// With <paramref name="allowNonFips"/>, algorithms outside FIPS (MD5) are accepted even when
		/// <see cref="CryptoHelper.UseFipsAlgorithmsOnly"/> is set.
		/// </summary>
		public HashingAlgorithm(HashingAlgorithmId algorithm, bool allowNonFips)
		{
			if (!IsSupported(algorithm, allowNonFips))
				throw new CryptographicException(StringUtil.Format("Hashing algorithm '{0}' is not supported.", algorithm));

			_algorithm = algorithm;
		}

		public HashingAlgorithmId Algorithm
		{
			get { return _algorithm; }
		}

		/// <summary>
		/// Hash size in bits.
		/// </summary>
		public int HashSize
		{
			get { return GetHashByteSize(_algorithm).Value * 8; }
		}

		/// <summary>
		/// HMAC needs a key set by <see cref="SetKey"/> before hashing.
		/// </summary>
		public HashingAlgorithmKeyMode KeyMode { get; set; }

		public void SetKey(byte[] key)
		{
			if (key == null)
				throw new ArgumentNullException("key");

			_key = (byte[])key.Clone();
		}

		public IHashTransform CreateTransform()
		{
			IncrementalHash hash;
			if (KeyMode == HashingAlgorithmKeyMode.HMAC)
			{
				if (_key == null)
					throw new CryptographicException("No key was set for HMAC.");
				hash = IncrementalHash.CreateHMAC(GetName(_algorithm), _key);
			}
			else
			{
				hash = IncrementalHash.CreateHash(GetName(_algorithm));
			}

			return new Transform(hash, GetHashByteSize(_algorithm).Value);
		}

		public byte[] ComputeHash(byte[] data)
		{
			if (data == null)
				throw new ArgumentNullException("data");

			return ComputeHash(data, 0, data.Length);
		}

		public byte[] ComputeHash(byte[] data, int offset, int count)
		{
			using (IHashTransform transform = CreateTransform())
			{
				transform.Process(data, offset, count);
				return transform.GetHash();
			}
		}

		public void Dispose()
		{
			if (_key != null)
				Array.Clear(_key, 0, _key.Length);
		}

		public static byte[] ComputeHash(HashingAlgorithmId algorithm, byte[] data)
		{
			using (var hashing = new HashingAlgorithm(algorithm))
			{
				return hashing.ComputeHash(data);
			}
		}

		public static bool IsSupported(HashingAlgorithmId algorithm)
		{
			return IsSupported(algorithm, false);
		}

		public static bool IsSupported(HashingAlgorithmId algorithm, bool allowNonFips)
		{
			switch (algorithm)
			{
				case HashingAlgorithmId.MD5:
					return allowNonFips || !CryptoHelper.UseFipsAlgorithmsOnly;
				case HashingAlgorithmId.SHA1:
				case HashingAlgorithmId.SHA256:
				case HashingAlgorithmId.SHA384:
				case HashingAlgorithmId.SHA512:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Hash length in bytes, or null for an unknown algorithm.
		/// </summary>
		public static int? GetHashByteSize(HashingAlgorithmId algorithm)
		{
			switch (algorithm)
			{
				case HashingAlgorithmId.MD4:
				case HashingAlgorithmId.MD5: return 16;
				case HashingAlgorithmId.SHA1: return 20;
				case HashingAlgorithmId.SHA224: return 28;
				case HashingAlgorithmId.SHA256: return 32;
				case HashingAlgorithmId.SHA384: return 48;
				case HashingAlgorithmId.SHA512: return 64;
				default: return null;
			}
		}

		public static int? GetHashLength(HashingAlgorithmId algorithm)
		{
			return GetHashByteSize(algorithm);
		}

		public static int? GetHashLengthBitSize(HashingAlgorithmId algorithm)
		{
			return GetHashByteSize(algorithm) * 8;
		}

		private static HashAlgorithmName GetName(HashingAlgorithmId algorithm)
		{
			switch (algorithm)
			{
				case HashingAlgorithmId.MD5: return HashAlgorithmName.MD5;
				case HashingAlgorithmId.SHA1: return HashAlgorithmName.SHA1;
				case HashingAlgorithmId.SHA256: return HashAlgorithmName.SHA256;
				case HashingAlgorithmId.SHA384: return HashAlgorithmName.SHA384;
				case HashingAlgorithmId.SHA512: return HashAlgorithmName.SHA512;
				default: throw new CryptographicException(StringUtil.Format("Hashing algorithm '{0}' is not supported.", algorithm));
			}
		}

		private sealed class Transform : IHashTransform
		{
			private readonly IncrementalHash _hash;
			private readonly int _hashSize;

			public Transform(IncrementalHash hash, int hashSize)
			{
				_hash = hash;
				_hashSize = hashSize;
			}

			public int HashSize
			{
				get { return _hashSize * 8; }
			}

			public void Process(byte[] buffer, int offset, int count)
			{
				_hash.AppendData(buffer, offset, count);
			}

			/// <summary>
			/// Returns the hash and starts over, so the transform can be used again.
			/// </summary>
			public byte[] GetHash()
			{
				return _hash.GetHashAndReset();
			}

			public void Reset()
			{
				_hash.GetHashAndReset();
			}

			public void Dispose()
			{
				_hash.Dispose();
			}
		}
	}
}
