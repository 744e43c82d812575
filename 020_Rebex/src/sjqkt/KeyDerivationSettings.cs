/*
 * Holds a password, salt, iteration count and hash choice for deriving a key; DeriveKey supports
 * only Pbkdf1 and passes these values to epkwu.ysicg, with the salt created at random on first
 * use.
 */
using System;
using Rebex.Security;
using Rebex.Security.Cryptography;

namespace sjqkt
{
	/// <summary>
	/// Settings for key derivation function
	/// </summary>
	internal class KeyDerivationSettings
	{
		/// <summary>
		/// A random salt of 40 bytes is used when none has been set.
		/// </summary>
		internal const int DefaultSaltLength = 8 * 5;

		private byte[] salt;
		private byte[] password;
		private KeyDerivationAlgorithm algorithm;
		private int iterationCount = 1000;
		private HashingAlgorithmId hashAlgorithm = HashingAlgorithmId.MD5;

		/// <summary>
		/// A string password is stored as its UTF-8 bytes.
		/// </summary>
		public KeyDerivationSettings(string password, KeyDerivationAlgorithm algorithm)
			: this(Rebex.EncodingTools.UTF8.GetBytes(password), algorithm)

		{


		}

		public KeyDerivationSettings(byte[] password, KeyDerivationAlgorithm algorithm)
		{
			this.Password = password;
			this.Algorithm = algorithm;

		}

		/// <summary>
		/// Clearing the salt makes the next Salt read, or the next DeriveKey call, generate a fresh
		/// random salt.
		/// </summary>
		internal void ResetSalt()
		{
			salt = null;

		}


		/// <summary>
		/// Gets or sets the salt
		/// If value is not set, salt is generated randomly.  
		/// </summary>
		public byte[] Salt
		{
			get
			{
				// The salt is generated once and then kept, so repeated reads and derivations use
				// the same salt; assigning null brings generation back on the next read.
				if (salt == null)
					salt = CryptoHelper.GetRandomBytes(DefaultSaltLength);

				return salt;

			}
			set { salt = value; }

		}

		/// <summary>
		/// Gets password
		/// </summary>
		public byte[] Password
		{
			get { return password; }
			private set { password = value; }
		}

		/// <summary>
		/// Gets the algorithm
		/// </summary>
		public KeyDerivationAlgorithm Algorithm
		{
			get { return algorithm; }
			private set { algorithm = value; }
		}

		/// <summary>
		/// Gets or sets the iteration count
		/// </summary>
		public int IterationCount
		{
			get { return iterationCount; }
			set { iterationCount = value; }
		}

		/// <summary>
		/// Gets or sets the hash algorithm
		/// </summary>
		public HashingAlgorithmId HashAlgorithm
		{
			get { return hashAlgorithm; }
			set { hashAlgorithm = value; }
		}

		public byte[] DeriveKey(int keySize)
		{
			if (Algorithm == KeyDerivationAlgorithm.Pbkdf1)
			{
				byte[] pbkdf1Salt = Salt;
				return epkwu.ysicg(Password, pbkdf1Salt, IterationCount, HashAlgorithm, keySize);
			}


			// Any algorithm other than Pbkdf1 ends here.
			throw new ArgumentException("Algorithm for deriving key is not supported", "algorithm");

		}

	}

}
