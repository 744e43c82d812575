using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace Ftp.Internal {
	internal class OneTimePasswordHasher {
		/// <summary>
		/// Computes a hash chain of the lower-cased <paramref name="userName"/> followed by <paramref name="masterName"/>,
		/// folding each hash to 8 bytes.
		/// </summary>
		/// <param name="algorithm">Algorithm to be used for hashing.</param>
		/// <param name="rounds">Number of additional hash rounds after the first one.</param>
		/// <returns>Returns the resulting 8 bytes as a lower-case hexadecimal string.</returns>
		public static string ComputeHashChain(HashAlgorithm algorithm, int rounds, string masterName, string userName) {
			byte[] masterBytes = Encoding.Default.GetBytes(masterName);
			byte[] data = Encoding.Default.GetBytes(userName.ToLower(CultureInfo.InvariantCulture));
			byte[] combined = new byte[data.Length + masterBytes.Length];
			data.CopyTo(combined, 0);
			masterBytes.CopyTo(combined, data.Length);
			data = combined;
			// Runs rounds + 1 hashes, so rounds 0 hashes once. With a negative value the loop
			// never runs and the hex of the unhashed user+master bytes is returned.
			for (int i = 0; i <= rounds; ++i) {
				byte[] hash = algorithm.ComputeHash(data);
				data = new byte[8];
				// Folds the first 16 hash bytes to 8 by XOR of each half, so algorithm must produce at
				// least 16 bytes. The result is always 16 hex characters.
				for (int j = 0; j < 8; ++j)
					data[j] = (byte)(hash[j] ^ hash[j+8]);
			}
			return BitConverter.ToString(data).Replace("-", "").ToLower(CultureInfo.InvariantCulture);
		}
	}
}
