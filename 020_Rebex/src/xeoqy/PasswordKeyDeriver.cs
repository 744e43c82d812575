/*
 * Derives key bytes from a password with Rfc2898DeriveBytes, using SHA-1 and 1000 iterations over
 * a 40-byte salt. The salt is filled from a random generator on first read unless it has been set.
 * The first GetBytes call fixes that salt, and Reset clears both the salt and the generator so the
 * next call draws a new salt.
 */
using System;
using System.Security.Cryptography;
using Rebex;
using Rebex.Security;
using Rebex.Security.Cryptography;

namespace xeoqy;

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
			if (salt == null)
			{
				salt = new byte[SaltLength];
				CryptoHelper.CreateRandomNumberGenerator().GetBytes(salt);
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
		if (deriveBytes == null)
		{
			// Only algorithm value 0 is accepted, and any other value throws on first use.
			if (algorithm != 0)
			{
				throw new ArgumentException("Algorithm for deriving key is not supported", "algorithm");
			}
			deriveBytes = new Rfc2898DeriveBytes(password, Salt, Iterations, HashAlgorithmName.SHA1);
		}
		// Later calls continue the same output stream rather than repeating earlier bytes.
		return deriveBytes.GetBytes(count);
	}
}
