/*
 * Derives a one-time password by hashing the lowercased seed followed by the password and folding
 * each digest to 8 bytes, repeated a given number of times. The result is returned as 16 lowercase
 * hex digits.
 */
using System;
using System.Globalization;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
	/// <summary>
	/// Implementation of RFC 2289 One Time Password.
	/// </summary>
	internal class OneTimePassword
	{
		public static string ToOneTime(HashingAlgorithm alg, int runs, string password, string seed)
		{
			var passBytes = EncodingTools.Default.GetBytes(password);

			var seedBytes = EncodingTools.Default.GetBytes(seed.ToLower(CultureInfo.InvariantCulture));
			var concat = new byte[seedBytes.Length + passBytes.Length];
			seedBytes.CopyTo(concat, 0);
			passBytes.CopyTo(concat, seedBytes.Length);

			seedBytes = concat;
			// Runs runs + 1 times, so runs = 0 hashes once. Each fold XORs bytes 0–7 with bytes
			// 8–15.
			for (int i = 0; i <= runs; i++)
			{
				var hash = alg.ComputeHash(seedBytes);
				seedBytes = new byte[8];
				for (int j = 0; j < 8; j++)
				{
					seedBytes[j] = (byte) (hash[j] ^ hash[j + 8]);
				}
			}
			return BitConverter.ToString(seedBytes).Replace("-", "").ToLower(CultureInfo.InvariantCulture);
		}
	}
}
