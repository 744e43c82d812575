/*
 * Computes a one-time response from a password and a server challenge. It lowercases the challenge
 * with the invariant culture and appends the password bytes. It then hashes the result repeatedly,
 * folding each digest to 8 bytes. The final 8 bytes are returned as 16 lowercase hex characters.
 */
using System.Security.Cryptography;
using System;

namespace FtpBridge
{
    internal class ChallengeHasher
    {
        public static string ComputeChallengeHash(HashAlgorithm hash, int iterations, string password, string challenge)
        {
            var passwordBytes = Rebex.EncodingTools.Default.GetBytes(password);
            var data = Rebex.EncodingTools.Default.GetBytes(challenge.ToLower(System.Globalization.CultureInfo.InvariantCulture));
            var buffer = new byte[data.Length + passwordBytes.Length];
            data.CopyTo(buffer, 0);
            passwordBytes.CopyTo(buffer, data.Length);
            data = buffer;

            // Because the bound uses <=, the hash runs iterations+1 times, so 0 still hashes once.
            // Each pass XORs digest bytes 0–7 with bytes 8–15, so the hash must produce at least
            // 16 bytes.
            for (int i = 0; i <= iterations; i++)
            {
                var digest = hash.ComputeHash(data);
                data = new byte[8];
                for (var j = 0; j < 8; j++)
                {
                    data[j] = (byte)(digest[j] ^ digest[j + 8]);
                }
            }
            return BitConverter.ToString(data).Replace("-", "").ToLower(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
