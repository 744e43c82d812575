/*
 * Derives key bytes from a password using Rfc2898 with 1000 iterations and a 40-byte salt. The
 * salt is random unless it is set before first use. The first GetBytes call creates the generator
 * and keeps it, so later calls continue its output. Reset drops both the generator and the salt,
 * so the next call uses a fresh random salt.
 */
namespace oflwg;

using System;
using Rebex;
using Rebex.Security;
using Rebex.Security.Cryptography;

internal class PasswordKeyDeriver
{
	internal const int SaltLength = 40;

	private const int IterationCount = 1000;

	private byte[] password;

	private KeyDerivationAlgorithm algorithm;

	private DeriveBytes deriveBytes;

	private byte[] salt;

	public byte[] Salt
	{
		get
		{
			// The salt is generated lazily on first read, so reading Salt fixes the value that
			// GetBytes will later use.
			if (salt == null)
			{
				salt = new byte[SaltLength];
				System.Security.Cryptography.RandomNumberGenerator randomNumberGenerator = CryptoHelper.CreateRandomNumberGenerator();
				randomNumberGenerator.GetBytes(salt);
			}
			return salt;
		}
		set
		{
			salt = value;
		}
	}

	public byte[] Password => password;

	internal int Iterations => IterationCount;

	public PasswordKeyDeriver(string password, KeyDerivationAlgorithm algorithm)
		: this(EncodingTools.UTF8.GetBytes(password), algorithm)
	{
	}

	public PasswordKeyDeriver(byte[] password, KeyDerivationAlgorithm algorithm)
	{
		this.password = password;
		this.algorithm = algorithm;
	}

	internal void Reset()
	{
		deriveBytes = null;
		salt = null;
	}

	public byte[] GetBytes(int count)
	{
		// Salt changes made after this point do not affect the cached generator.
		if (deriveBytes == null)
		{
			if (algorithm == KeyDerivationAlgorithm.Rfc2898)
			{
				deriveBytes = new Rfc2898DeriveBytes(password, Salt, Iterations);
			}
			else
			{
				throw new ArgumentException("Algorithm for deriving key is not supported", "algorithm");
			}
		}
		return deriveBytes.GetBytes(count);
	}
}
