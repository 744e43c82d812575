/*
 * Holds a password as bytes together with a salt, an iteration count and a hash algorithm, and
 * derives key material from them with PBKDF2. FileEncryption resets the salt at the start of every
 * operation. It then either reads the salt, which generates random bytes, or replaces it with
 * bytes read from the stream, and only after that calls DeriveKey.
 */
using System;
using System.Text;
using System.Security.Cryptography;

using Rebex.Security.Cryptography;
using KeyDerivationAlgorithm = Rebex.Security.KeyDerivationAlgorithm;
using EncodingTools = Rebex.EncodingTools;
using CryptoHelper = Rebex.Security.Cryptography.CryptoHelper;
using Pbkdf2Helper = CryptoCore.Pbkdf2Helper;

namespace tvxml
{
	class PasswordKeyDeriver
	{
		internal const int SaltLength = 40;
		private byte[] salt;
		private byte[] password;
		private KeyDerivationAlgorithm derivingType;
		private int iterationCount;
		private HashingAlgorithmId hashAlgorithm;
		
		/// <summary>
		/// Strings are UTF-8 encoded, so the string and byte overloads agree for the same text.
		/// </summary>
		public PasswordKeyDeriver(string password, KeyDerivationAlgorithm derivingType) : this(EncodingTools.UTF8.GetBytes(password), derivingType)
		{
		}
		
		public PasswordKeyDeriver(byte[] password, KeyDerivationAlgorithm derivingType)
		{
			this.Password = password;
			this.DerivingType = derivingType;
			this.IterationCount = 1000;
			this.HashAlgorithm = HashingAlgorithmId.SHA1;
		}

		internal void ResetSalt()
		{
			this.salt = null;
		}

		public byte[] Salt
		{
			get
			{
				// Generated lazily and cached, so every read between resets returns the same 40
				// random bytes.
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

		public KeyDerivationAlgorithm DerivingType
		{
			get
			{
				return this.derivingType;
			}
			private set
			{
				this.derivingType = value;
			}
		}
		
		public int IterationCount
		{
			get
			{
				return this.iterationCount;
			}
			set
			{
				this.iterationCount = value;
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
		
		public byte[] DeriveKey(int length)
		{
			if (this.DerivingType == KeyDerivationAlgorithm.Rfc2898)
			{
				return Pbkdf2Helper.DeriveBytes(this.Password, this.Salt, this.IterationCount, this.HashAlgorithm, length);
			}
			// Only Rfc2898 is accepted; any other value fails here on first use, not at
			// construction.
			throw new ArgumentException("Algorithm for deriving key is not supported", "algorithm");
		}

	}
}
