using System;
using System.Security.Cryptography;
using System.Text;
using Rebex.Security.Cryptography;

namespace Rebex.Security
{
	/// <summary>
	/// This class is used to generate keyIV for encryption
	/// </summary>	
	internal class KeyIvGenerator
	{
		/// <summary>
		/// Forty random bytes are drawn per generator unless a salt is assigned.
		/// </summary>
		internal const int SaltSize = 40;
		private const int IterationCount = 1000;

		// encryption password as byte array
		private byte[] passwordBytes;

		// key derivation algorithm
		private KeyDerivationAlgorithm algorithm;

		// DeriveByte object
		private DeriveBytes deriveBytes;

		// salt
		private byte[] salt;

		private RandomNumberGenerator random;
		
		// constructors
		internal KeyIvGenerator(string password, KeyDerivationAlgorithm algorithm)
			: this(PasswordEncoder.GetBytes(password), algorithm)
		{
		}

		/// <summary>
		/// The password array is kept by reference, not copied.
		/// </summary>
		internal KeyIvGenerator(byte[] password, KeyDerivationAlgorithm algorithm)
		{
			this.passwordBytes = password;
			this.random = CryptoHelper.CreateRandomNumberGenerator();
			this.algorithm = algorithm;
			this.setDeriveBytes(this.algorithm);
		}

		// DeriveByte class object setting
		private void setDeriveBytes(KeyDerivationAlgorithm algorithm)
		{
			switch (algorithm)
			{
				case KeyDerivationAlgorithm.Rfc2898:
					// Reading Salt here creates the random salt on first use, so a generator
					// always starts with a fresh salt.
					this.deriveBytes = new Rfc2898DeriveBytes(this.passwordBytes, this.Salt, Iterations);
					break;
				default:
					// Only Rfc2898 is accepted; any other value fails in the constructor.
					throw new ArgumentException("Algorithm for deriving key is not supported", "algorithm");
			}
		}

		/// <summary>
		/// Salt used to generate key of IV
		/// </summary>
		internal byte[] Salt
		{
			get
			{
				if (salt == null)
				{
					// Generated lazily so that an assigned salt can replace it before any random
					// salt is needed.
					salt = new byte[SaltSize];
					random.GetBytes(salt);
				}
				return salt;
			}
			set
			{
				this.salt = value;
				// Rebuilds the derivation so later keys use the new salt; the stream of derived
				// bytes restarts from the beginning.
				this.setDeriveBytes(this.algorithm);
			}
		}

		/// <summary>
		/// This method returns keyIV of length i
		/// </summary>
		/// <param name="i">length of the requested sequence</param>
		/// <returns>sequence of bytes of length i</returns>
		internal byte[] GetKeyIV(int i)
		{
			// Successive calls continue the same derived stream, so the order of GetKeyIV and
			// GetBytes calls decides which bytes each receives.
			return this.deriveBytes.GetBytes(i);
		}

		/// <summary>
		/// Returns password as array of byte
		/// </summary>
		internal byte[] Password
		{
			get
			{
				return this.passwordBytes;
			}
		}

		internal int Iterations
		{
			get
			{
				return IterationCount;
			}
		}

		internal byte[] GetBytes(int count)
		{
			return this.deriveBytes.GetBytes(count);
		}
	}
}
