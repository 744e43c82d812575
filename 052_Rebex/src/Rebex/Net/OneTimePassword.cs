namespace Rebex.Net {
    using System;
    using System.Text;
    using System.Globalization;
    using System.Security.Cryptography;

    internal class OneTimePassword {
        /// <summary>
        /// Compute an OTP token from a secret passphrase, seed and number of required cycles.
        /// </summary>
        public static string ToOneTime(HashAlgorithm alg, int runs, string password, string seed) {
            // convert password and seed to byte sequences (seed conversion without case info)
            byte[] pwd = Encoding.Default.GetBytes(password);
            // The seed is lowercased with the invariant culture so that a seed's letter case never
            // changes the result. The password keeps its case.
            byte[] s = Encoding.Default.GetBytes(seed.ToLower(CultureInfo.InvariantCulture));
			byte[] seedAndPassword = new byte[s.Length + pwd.Length];

            // append password bytes to seed
			s.CopyTo(seedAndPassword, 0);
			// The seed bytes go first and the password bytes follow, giving seed || password.
			pwd.CopyTo(seedAndPassword, s.Length);
			s = seedAndPassword;

			// hash the password sequence into the seed many times
            for(int i = 0; i <= runs; ++i) {
                byte[] digest = alg.ComputeHash(s);

                // fold hash function to 8 bytes
                s = new byte[8];
                // Each digest is folded to 8 bytes by XORing byte j with byte j + 8. This assumes
                // the digest is at least 16 bytes long. Later rounds hash only these 8 bytes.
                for(int j = 0; j < 8; ++j)
                    s[j] = (byte)(digest[j]^digest[j + 8]);
            }

            // convert the sequence onto hex string
			return BitConverter.ToString(s).Replace("-", "").ToLower(CultureInfo.InvariantCulture);
        }
    }
}
