using System;
using System.Text;
using Rebex.Security.Cryptography;

namespace alvodor
{
	internal static class Pbkdf2
	{
		/// <summary>
		/// Wrapping HMAC to the PKCS#5 PBKDF2 (Password Based Key Derivation Function 2)
		/// </summary>
		/// <param name="password">Password used to key derivation</param>
		/// <param name="salt">Random data used to key derivation function</param>
		/// <param name="iterations">Number of iterations to key derivation</param>
		/// <param name="hash">Hash algorithm used indside PBKDF</param>
		/// <param name="estimatedBytes">Estimated generated keysize</param>
		public static byte[] DeriveKey(byte[] password, byte[] salt, int iterations,
			HashingAlgorithmId hash, int estimatedBytes)
		{
			// The HMAC is built over the chosen hash, so output depends on password, salt,
			// iterations and hash together.
			Rfc2898DeriveBytes bytes = new Rfc2898DeriveBytes(new HashingAlgorithm(hash), password, salt, iterations);
			try
			{
				return bytes.GetBytes(estimatedBytes);
			}
			finally
			{
				// Reset runs even when GetBytes throws, so each call starts from a clean generator
				// state.
				bytes.Reset();
			}
		}
	}
}
