/*
 * Holds a secret, a salt and PBKDF2 settings, and derives key bytes from them. The secret is
 * either a byte array or the UTF-8 bytes of a PIN string. The iteration count defaults to 1000 and
 * the hash to SHA1. The first read of Salt creates 40 random bytes, and that salt is kept until
 * ResetSalt clears it, so repeated DeriveKey calls with the same settings reuse one salt and give
 * the same key. Only Rfc2898 is supported.
 */
using System;
using System.Text;
using Rebex.Security.Cryptography;
using Rebex;
using Rebex.Security;

namespace alvodor
{
	internal class KeyDerivationParameters
	{
		internal const int DefaultSaltLength = 40;
		
		// Data used to the key derivation
		byte[] salt;
		
		byte[] secretData;
		KeyDerivationAlgorithm algorithm;
		int iterationCount;
		HashingAlgorithmId hashAlgorithm;

		public KeyDerivationParameters(string pin, KeyDerivationAlgorithm algorithm) : 
			this( EncodingTools.UTF8.GetBytes( pin ), algorithm )
		{
		}
		
		public KeyDerivationParameters(byte[] pin, KeyDerivationAlgorithm algorithm)
		{
			SecretData = pin;
			Algorithm = algorithm;
			IterationCount = 1000;
			HashAlgorithm = HashingAlgorithmId.SHA1;
		}
		
		internal void ResetSalt()
		{
			salt = null;
		}

		public byte[] Salt
		{
			get
			{
				if (salt == null)
				{
					salt = CryptoHelper.GetRandomBytes( DefaultSaltLength );
				}
				return salt;
			}
			set
			{
				this.salt = value;
			}
		}

		public KeyDerivationAlgorithm Algorithm
		{
			get
			{
				return algorithm;
			}
			private set
			{
				this.algorithm = value;
			}
		}

		public byte[] SecretData
		{
			get
			{
				return this.secretData;
			}
			private set
			{
				this.secretData = value;
			}
		}

		public int IterationCount
		{
			get
			{
				return iterationCount;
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
				return hashAlgorithm;
			}
			set
			{
				this.hashAlgorithm = value;
			}
		}

		public byte[] DeriveKey(int estimatedBytes)
		{
			KeyDerivationAlgorithm algorithm = Algorithm;
			if (algorithm == KeyDerivationAlgorithm.Rfc2898)
			{
				return Pbkdf2.DeriveKey(SecretData, Salt, this.IterationCount, HashAlgorithm, estimatedBytes);
			}
			else
			{
				// The check runs only here, not in the constructor, so any algorithm value can be
				// stored.
				throw new ArgumentException("Algorithm for deriving key is not supported", "algorithm");
			}
		}
	}
}
