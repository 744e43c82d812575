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
		/// <param name="c">Algorithm to be used for hashing.</param>
		/// <param name="rounds">Number of additional hash rounds after the first one.</param>
		/// <returns>Returns the resulting 8 bytes as a lower-case hexadecimal string.</returns>
		public static string ComputeHashChain(HashAlgorithm c, int rounds, string masterName, string userName) {
			byte[] um = Encoding.Default.GetBytes(masterName);
			byte[] uu = Encoding.Default.GetBytes(userName.ToLower(CultureInfo.InvariantCulture));
			byte[] pp = new byte[uu.Length + um.Length];
			uu.CopyTo(pp, 0);
			um.CopyTo(pp, uu.Length);
			uu = pp;
			// Runs rounds + 1 hashes, so rounds 0 hashes once. With a negative value the loop
			// never runs and the hex of the unhashed user+master bytes is returned.
			for (int i = 0; i <= rounds; ++i) {
				byte[] md5 = c.ComputeHash(uu);
				uu = new byte[8];
				// Folds the first 16 hash bytes to 8 by XOR of each half, so c must produce at
				// least 16 bytes. The result is always 16 hex characters.
				for (int j = 0; j < 8; ++j)
					uu[j] = (byte)(md5[j] ^ md5[j+8]);
			}
			return BitConverter.ToString(uu).Replace("-", "").ToLower(CultureInfo.InvariantCulture);
		}
	}
}
