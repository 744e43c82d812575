using System;
using System.Globalization;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
    internal class LocalUserPasswordAuthenticationCore
    {
        public LocalUserPasswordAuthenticationCore() { }

        // computes the one-time password response
        public static string _OneTimePassword(HashingAlgorithm hash, int count, string password, string seed) {
            // password bytes
            byte[] rawData = EncodingTools.Default.GetBytes(password);
            // lowercased seed as ascii string
            byte[] asciiSeed = EncodingTools.Default.GetBytes(seed.ToLower(CultureInfo.InvariantCulture));

            // lowercased seed concatenated with password
            byte[] combined = new byte[asciiSeed.Length + rawData.Length];
            asciiSeed.CopyTo(combined, 0);
            rawData.CopyTo(combined, asciiSeed.Length);

            // hash and fold to 8 bytes (XOR of both halves) count + 1 times
            rawData = combined;
            // The hash runs count + 1 times: once over seed+password, then count more times over
            // the 8-byte fold; it needs a digest of at least 16 bytes.
            for (int i = 0; i <= count; i++) {
                byte[] newData = hash.ComputeHash(rawData);

                rawData = new byte[8];

                for (int j = 0; j < 8; j++)
                    rawData[j] = (byte)(newData[j] ^ newData[j + 8]);
            }

            // result hash to hex string
            return BitConverter.ToString(rawData).Replace("-", "").ToLower(CultureInfo.InvariantCulture);
        }
    }
}
