/*
 * Hashes the lowercased seed followed by the passphrase, then repeatedly folds the digest to 8
 * bytes by XORing bytes 0–7 with bytes 8–15 and hashes that again, returning the last fold as 16
 * lowercase hex digits.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
namespace aymjo
{
	internal class OtpKeyGenerator
	{
		public static string ComputeResponse(HashingAlgorithm algorithm, int iterations, string passphrase, string seed)
		{
			byte[] passphraseBytes = Rebex.EncodingTools.Default.GetBytes(passphrase);
			byte[] data = Rebex.EncodingTools.Default.GetBytes(seed.ToLower(CultureInfo.InvariantCulture));
			byte[] combined = new byte[data.Length + passphraseBytes.Length];
			data.CopyTo(combined, 0);
			passphraseBytes.CopyTo(combined, data.Length);
			data = combined;
			// Runs iterations + 1 times; with 0, only the combined seed and passphrase is hashed
			// once.
			for (int i = 0; i <= iterations; i++)
			{
				byte[] hash = algorithm.ComputeHash(data);
				data = new byte[8];
				for (int j = 0; j < 8; j++)
				{
					data[j] = (byte)(hash[j] ^ hash[j + 8]);
				}
			}
			return BitConverter.ToString(data).Replace("-", "").ToLower(CultureInfo.InvariantCulture);
		}
	}
}
