using System.Security.Cryptography;
using System;

namespace FtpBridge
{
    internal class ChallengeHasher
    {
        /// <summary>
        /// One-time-password hash: the lower-cased challenge followed by the password, hashed and
        /// folded to 8 bytes.
        /// </summary>
        public static string ComputeChallengeHash(HashAlgorithm hash, int iterations, string password, string challenge)
        {
            var cs = Rebex.EncodingTools.Default.GetBytes(password);
            // Lower case with the invariant culture, so the result does not depend on the current
            // culture.
            var cc = Rebex.EncodingTools.Default.GetBytes(challenge.ToLower(System.Globalization.CultureInfo.InvariantCulture));
            var buffer = new byte[cc.Length + cs.Length];
            cc.CopyTo(buffer, 0);
            cs.CopyTo(buffer, cc.Length);
            cc = buffer;

            // Runs iterations+1 times; iterations 0 still hashes once.
            for (int i = 0; i <= iterations; i++)
            {
                var ch = hash.ComputeHash(cc);
                cc = new byte[8];
                for (var j = 0; j < 8; j++)
                {
                    // XORs the first and second 8 bytes, so the hash must give at least 16 bytes.
                    cc[j] = (byte)(ch[j] ^ ch[j + 8]);
                }
            }
            // 8 bytes become 16 lowercase hex digits with no separators.
            return BitConverter.ToString(cc).Replace("-", "").ToLower(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
