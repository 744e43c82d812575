/*
 * Holds a password, salt, iteration count and hash choice, and turns them into key bytes through
 * KeyDerivationHelper. The salt is made as 40 random bytes on its first read. It is kept until
 * ResetSalt clears it or a new one is set, so repeated GetBytes calls reuse the same salt.
 * GetBytes accepts only the algorithm value zero.
 */
using System;
using System.Security.Cryptography;
using Rebex;
using Rebex.Security;
using Rebex.Security.Cryptography;

namespace gzhob
{
	internal class PasswordKeyDeriver
	{
		/// <summary>
		/// String passwords are encoded as UTF-8 before use.
		/// </summary>
		public PasswordKeyDeriver(string password, KeyDerivationAlgorithm keyDerivationAlgorithm) : this(EncodingTools.UTF8.GetBytes(password), keyDerivationAlgorithm)
		{
		}

		public PasswordKeyDeriver(byte[] password, KeyDerivationAlgorithm keyDerivationAlgorithm)
		{
			this.Password = password;
			this.Algorithm = keyDerivationAlgorithm;
			// With these defaults of 1000 iterations and SHA-1, KeyDerivationHelper takes the
			// framework PBKDF2 path.
			this.Iterations = 1000;
			this.HashAlgorithm = HashingAlgorithmId.SHA1;
		}

		internal void ResetSalt()
		{
			// The next read of Salt will generate a fresh random salt.
			this.salt = null;
		}

		public byte[] Salt
		{
			get
			{
				if (this.salt == null)
				{
					this.salt = CryptoHelper.GetRandomBytes(SaltLength);
				}
				return this.salt;
			}
			set
			{
				this.salt = value;
			}
		}

		public byte[] Password
		{
			get
			{
				return this.password;
			}
			private set
			{
				this.password = value;
			}
		}

		public KeyDerivationAlgorithm Algorithm
		{
			get
			{
				return this.algorithm;
			}
			private set
			{
				this.algorithm = value;
			}
		}

		public int Iterations
		{
			get
			{
				return this.iterations;
			}
			set
			{
				this.iterations = value;
			}
		}

		public HashingAlgorithmId HashAlgorithm
		{
			get
			{
				return this.hashAlgorithm;
			}
			set
			{
				this.hashAlgorithm = value;
			}
		}

		public byte[] GetBytes(int count)
		{
			// Any algorithm other than 0 throws here, before a salt is read or generated.
			if (!(this.Algorithm == 0))
			{
				throw new ArgumentException("Algorithm for deriving key is not supported", "algorithm");
			}
			return KeyDerivationHelper.DeriveKey(this.Password, this.Salt, this.Iterations, this.HashAlgorithm, count);
		}

		internal const int SaltLength = 40;

		private byte[] salt;

		private byte[] password;

		private KeyDerivationAlgorithm algorithm;

		private int iterations;

		private HashingAlgorithmId hashAlgorithm;
	}
}
