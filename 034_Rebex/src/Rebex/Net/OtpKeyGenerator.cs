using System;
using System.Globalization;

namespace Rebex.Net
{
    /**
		* Functions to compute the response to an S/Key (one-time password) challenge.
		* See RFC 1760 for more information about the S/Key algorithm.
		*/
    class OtpKeyGenerator
    {
        public OtpKeyGenerator()
        {
        }

        /// <summary>
        /// Hashes lowercase(seed) + passphrase aSequenceNumber + 1 times, folding each digest to 8
        /// bytes, and returns them as 16 lowercase hex digits. The digest must be at least 16 bytes
        /// long.
        /// </summary>
        public static string ComputeResponse(Rebex.Security.Cryptography.HashingAlgorithm aHashAlgorithm, int aSequenceNumber, string passphrase, string seed)
        {
            byte[] passphraseb;
            byte[] issueSeedb;
            byte[] buffer;

            passphraseb = Rebex.EncodingTools.Default.GetBytes(passphrase);
            issueSeedb = Rebex.EncodingTools.Default.GetBytes(seed.ToLower(CultureInfo.InvariantCulture));
            buffer = new byte[issueSeedb.Length + passphraseb.Length];

            issueSeedb.CopyTo(buffer, 0);
            passphraseb.CopyTo(buffer, issueSeedb.Length);
            issueSeedb = buffer;

            //  key seed = lowercase(seed) + passphrase

            for (int i = 0; i <= aSequenceNumber; i++)
            {
                byte[] digest;
                digest = aHashAlgorithm.ComputeHash(issueSeedb);
                int j;
                // fold down to 64 bits.
                issueSeedb = new byte[8];
                for (j = 0; j < 8; j++)
                    issueSeedb[j] = (byte)(digest[j] ^ digest[j + 8]);
            }

            return BitConverter.ToString(issueSeedb).Replace("-", "").ToLower(CultureInfo.InvariantCulture);
        }
    }
}
