/*
 * Derives a key of the requested length from a password, salt and iteration count, using the
 * framework's SHA-1 PBKDF2 for SHA-1 and xatne with the chosen hash for any other algorithm.
 */
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Cryptography;

namespace gzhob
{
	internal static class KeyDerivationHelper
	{
		public static byte[] DeriveKey(byte[] password, byte[] salt, int iterations, HashingAlgorithmId hashingAlgorithmId, int keyBytesCount)
		{
			DeriveBytes deriveBytes;
			if (hashingAlgorithmId != HashingAlgorithmId.SHA1)
			{
				deriveBytes = new xatne(new HashingAlgorithm(hashingAlgorithmId), password, salt, iterations);
			}
			else
			{
				deriveBytes = new Rfc2898DeriveBytes(password, salt, iterations);
			}
			DeriveBytes deriveBytes2 = deriveBytes;
			byte[] bytes;
			try
			{
				bytes = deriveBytes2.GetBytes(keyBytesCount);
			}
			finally
			{
				// Reset runs whether or not GetBytes throws, so the deriver's state is reset on
				// both paths.
				deriveBytes2.Reset();
			}
			return bytes;
		}
	}
}
