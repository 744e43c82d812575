// Written from its callers (EncryptedPrivateKeyInfo.Decrypt): the PKCS #12 key derivation (RFC 7292, appendix B.2).
using System;
using System.Security.Cryptography;
using System.Text;
using Rebex.Security.Cryptography;
using StringOrByteArray = Rebex.Utils.StringOrByteArray;

namespace przdo
{
	/// <summary>
	/// Derives key (purpose 1), IV (purpose 2) or MAC key (purpose 3) bytes from a password, a salt
	/// and an iteration count. Each GetBytes call derives from the start again.
	/// </summary>
	internal class asniw : DeriveBytes
	{
		private readonly HashAlgorithmName hashName;
		private readonly int blockSize;
		private readonly byte[] password;
		private readonly byte[] salt;
		private readonly int iterations;
		private readonly byte purpose;

		public asniw(HashingAlgorithmId algorithm, StringOrByteArray password, byte[] salt, int iterations, int purpose)
		{
			switch (algorithm)
			{
				case HashingAlgorithmId.MD5: hashName = HashAlgorithmName.MD5; blockSize = 64; break;
				case HashingAlgorithmId.SHA1: hashName = HashAlgorithmName.SHA1; blockSize = 64; break;
				case HashingAlgorithmId.SHA256: hashName = HashAlgorithmName.SHA256; blockSize = 64; break;
				case HashingAlgorithmId.SHA384: hashName = HashAlgorithmName.SHA384; blockSize = 128; break;
				case HashingAlgorithmId.SHA512: hashName = HashAlgorithmName.SHA512; blockSize = 128; break;
				default: throw new CryptographicException("Hashing algorithm '" + algorithm + "' is not supported.");
			}
			if (iterations < 1)
				throw new ArgumentOutOfRangeException("iterations");
			// The password is a BMPString (UTF-16 big-endian) with a two-byte zero terminator; no
			// password at all gives an empty one.
			if (password.IsNull)
			{
				this.password = new byte[0];
			}
			else
			{
				byte[] passwordBytes = password.GetArray(Encoding.BigEndianUnicode);
				this.password = new byte[passwordBytes.Length + 2];
				passwordBytes.CopyTo(this.password, 0);
			}
			this.salt = salt ?? new byte[0];
			this.iterations = iterations;
			this.purpose = (byte)purpose;
		}

		private static byte[] Fill(byte[] data, int blockSize)
		{
			int length = (data.Length + blockSize - 1) / blockSize * blockSize;
			byte[] result = new byte[length];
			for (int i = 0; i < length; i++)
				result[i] = data[i % data.Length];
			return result;
		}

		public override byte[] GetBytes(int cb)
		{
			if (cb <= 0)
				throw new ArgumentOutOfRangeException("cb");
			byte[] diversifier = new byte[blockSize];
			for (int i = 0; i < blockSize; i++)
				diversifier[i] = purpose;
			byte[] s = Fill(salt, blockSize);
			byte[] p = Fill(password, blockSize);
			byte[] input = new byte[s.Length + p.Length];
			s.CopyTo(input, 0);
			p.CopyTo(input, s.Length);
			byte[] result = new byte[cb];
			int offset = 0;
			using (IncrementalHash hash = IncrementalHash.CreateHash(hashName))
			{
				while (true)
				{
					hash.AppendData(diversifier);
					hash.AppendData(input);
					byte[] a = hash.GetHashAndReset();
					for (int i = 1; i < iterations; i++)
					{
						hash.AppendData(a);
						a = hash.GetHashAndReset();
					}
					int count = Math.Min(a.Length, cb - offset);
					Array.Copy(a, 0, result, offset, count);
					offset += count;
					if (offset >= cb)
						break;
					// Each block of the input becomes (block + B + 1) mod 2^(8 * blockSize), where B
					// is the hash repeated to the block size.
					byte[] b = Fill(a, blockSize);
					for (int j = 0; j < input.Length; j += blockSize)
					{
						int carry = 1;
						for (int k = blockSize - 1; k >= 0; k--)
						{
							carry += input[j + k] + b[k];
							input[j + k] = (byte)carry;
							carry >>= 8;
						}
					}
				}
			}
			return result;
		}

		public override void Reset()
		{
		}
	}
}
