namespace Rebex.Net
{
	using Rebex;
	using Rebex.Security.Cryptography;
	using System;
	using System.Globalization;

	/// <exclude/>
	/// <summary>
	/// An internal class for authentication
	/// </summary>
	internal class OneTimePassword
	{
		/// <summary>
		/// Calculates a one-time password response by hashing the seed and the pass phrase
		/// and folding each hash to 64 bits.
		/// </summary>
		public static string ComputeResponse(HashingAlgorithm algorithm, int count, string passphrase, string seed)
		{
			// The lowercased seed bytes come first, then the pass phrase bytes.
			byte[] bytes = EncodingTools.Default.GetBytes(passphrase);
			byte[] bytes2 = EncodingTools.Default.GetBytes(seed.ToLower(CultureInfo.InvariantCulture));
			byte[] array = new byte[bytes2.Length + bytes.Length];
			bytes2.CopyTo(array, 0);
			bytes.CopyTo(array, bytes2.Length);
			bytes2 = array;
			// Hashes count + 1 times. Each hash is folded to 8 bytes as h[j] XOR h[j+8], so the
			// hash must be at least 16 bytes long.
			for (int i = 0; i <= count; i++)
			{
				byte[] array2 = algorithm.ComputeHash(bytes2);
				bytes2 = new byte[8];
				for (int j = 0; j < 8; j++)
				{
					bytes2[j] = (byte)(array2[j] ^ array2[j + 8]);
				}
			}
			// The result is 16 lowercase hex digits with no separators.
			return BitConverter.ToString(bytes2).Replace("-", "").ToLower(CultureInfo.InvariantCulture);
		}
	}
}
