/*
 * Wraps a byte array and produces fingerprints of it on demand: each ToArray or ToString call
 * hashes the stored bytes again with the chosen algorithm, and nothing is cached. Instances come
 * only from FromBytes or FromBase64, and both reject null. The ToString overloads format the hash
 * either as lowercase colon-separated hex or as unpadded Base64, and the parameterless forms fix
 * the algorithm at SHA-256.
 */
using System;
using System.Security.Cryptography;
using System.Globalization;
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Net;
using juqbu;

namespace Rebex.Net
{
	public class SshFingerprint
	{
		private const HashingAlgorithmId RawHashFlag = (HashingAlgorithmId)0x10000;

		private readonly byte[] data;

		/// <summary>
		/// Keeps the array by reference, so a caller that later changes it changes every
		/// fingerprint computed afterwards.
		/// </summary>
		private SshFingerprint(byte[] data)
		{
			this.data = data;
		}

		public static SshFingerprint FromBytes(byte[] key)
		{
			if (key == null)
			{
				throw new ArgumentNullException("key");
			}
			return new SshFingerprint(key);
		}

		public static SshFingerprint FromBase64(String encodedKey)
		{
			if (encodedKey == null)
			{
				throw new ArgumentNullException("encodedKey");
			}
			byte[] decoded;
			try
			{
				decoded = Convert.FromBase64String(encodedKey);
			}
			catch (FormatException)
			{
				// Rethrown as ArgumentException so bad input is reported against the parameter,
				// like the null check above.
				throw new ArgumentException("Invalid Base-64 encoding.", "encodedKey");
			}
			return new SshFingerprint(decoded);
		}

		[Obsolete("ToArray() method has been deprecated. Use ToArray(SignatureHashAlgorithm) instead.", false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Browsable(false)]
		public byte[] ToArray()
		{
			return this.ToArray(SignatureHashAlgorithm.SHA256);
		}

		public override string ToString()
		{
			return this.ToString(SignatureHashAlgorithm.SHA256, true);
		}

		public byte[] ToArray(SignatureHashAlgorithm algorithm)
		{
			HashingAlgorithmId hashId;
			switch (algorithm)
			{
				case SignatureHashAlgorithm.SHA224:
					hashId = HashingAlgorithmId.SHA224;
					break;
				case SignatureHashAlgorithm.MD4:
					hashId = HashingAlgorithmId.MD4;
					break;
				case SignatureHashAlgorithm.MD5:
					hashId = HashingAlgorithmId.MD5;
					break;
				case SignatureHashAlgorithm.SHA1:
					hashId = HashingAlgorithmId.SHA1;
					break;
				case SignatureHashAlgorithm.SHA256:
					hashId = HashingAlgorithmId.SHA256;
					break;
				case SignatureHashAlgorithm.SHA384:
					hashId = HashingAlgorithmId.SHA384;
					break;
				case SignatureHashAlgorithm.SHA512:
					hashId = HashingAlgorithmId.SHA512;
					break;
				// Any algorithm value not listed falls to the enum's default value instead of
				// throwing.
				default:
					hashId = default(HashingAlgorithmId);
					break;
			}
			hashId |= RawHashFlag;
			byte[] hash = new HashingAlgorithm(hashId & ~RawHashFlag, true).ComputeHash(this.data);
			return hash;
		}

		public string ToString(SignatureHashAlgorithm algorithm)
		{
			// Unlike the parameterless ToString, this overload defaults to the hex form, not
			// Base64.
			return this.ToString(algorithm, false);
		}

		public String ToString(SignatureHashAlgorithm algorithm, bool base64)
		{
			byte[] hash = this.ToArray(algorithm);
			if (!base64)
			{
				// Hex form: bytes 0xAB, 0x01 give "AB-01" from BitConverter, then "ab-01" after
				// lowering, then "ab:01".
				return BitConverter.ToString(hash).ToLower(CultureInfo.InvariantCulture).Replace('-', ':');
			}
			string text = Convert.ToBase64String(hash);
			// Padding is dropped: a 32-byte SHA-256 hash encodes to 44 characters ending in one
			// '=', so 43 are returned.
			return text.TrimEnd(new char[1]
			{
				'='
			});
		}
	}
}
