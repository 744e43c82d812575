/*
 * Implements the TLS pseudo-random function on top of HmacPHash, with label and seed concatenated
 * into one seed. It uses either a single P_hash stream of the chosen algorithm or, in the
 * MD5/SHA-1 mode, XORs P_MD5 over one half of the secret with P_SHA1 over the other. The
 * constructor sets either singleHash or the md5Hash/sha1Hash pair, and Reset and GetBytes branch
 * on which one it set.
 */
using System;
using System.Security.Cryptography;
using static Rebex.EncodingTools;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace swhhl
{
    internal class TlsPrf : DeriveBytes
    {
        /// <summary>
        /// The value 0 cast to the enum marks the split MD5/SHA-1 mode inside this class.
        /// </summary>
        private const HashingAlgorithmId Md5Sha1 = (HashingAlgorithmId)0;

        private HmacPHash singleHash;
        private HmacPHash md5Hash;
        private HmacPHash sha1Hash;

        public override void Reset()
        {
            if (singleHash != null)
            {
                singleHash.Reset();
            }
            else
            {
                md5Hash.Reset();
                sha1Hash.Reset();
            }
        }

        public override byte[] GetBytes(int cb)
        {
            if (singleHash != null)
            {
                return singleHash.GetBytes(cb);
            }

            // Both streams advance by cb bytes on each call, so they stay aligned across repeated
            // GetBytes calls.
            byte[] md5Bytes = md5Hash.GetBytes(cb);
            byte[] sha1Bytes = sha1Hash.GetBytes(cb);

            byte[] result = new byte[cb];

            for (int i = 0; i < cb; i++)
            {
                result[i] = (byte)(md5Bytes[i] ^ sha1Bytes[i]);
            }

            return result;
        }

        private static HashingAlgorithmId ToHashingAlgorithmId(SignatureHashAlgorithm h)
        {
            switch (h)
            {
                case SignatureHashAlgorithm.MD5SHA1:
                    return Md5Sha1;
                case SignatureHashAlgorithm.SHA256:
                    return HashingAlgorithmId.SHA256;
                case SignatureHashAlgorithm.SHA384:
                    return HashingAlgorithmId.SHA384;
                case SignatureHashAlgorithm.SHA512:
                    return HashingAlgorithmId.SHA512;
                default:
                    // Rejects every other SignatureHashAlgorithm, and the exception names the
                    // parameter alg.
                    throw new ArgumentOutOfRangeException("alg");
            }
        }

        public TlsPrf(SignatureHashAlgorithm hashAlgorithm, byte[] secret, string label, byte[] seed)
            : this(ToHashingAlgorithmId(hashAlgorithm), secret, ASCII.GetBytes(label), seed)
        {
        }

        internal TlsPrf(HashingAlgorithmId hashAlgorithm, byte[] secret, byte[] label, byte[] seed)
        {
            byte[] labelAndSeed = new byte[label.Length + seed.Length];
            Array.Copy(label, 0, labelAndSeed, 0, label.Length);
            Array.Copy(seed, 0, labelAndSeed, label.Length, seed.Length);

            if (hashAlgorithm != Md5Sha1)
            {
                singleHash = new HmacPHash(hashAlgorithm, secret, labelAndSeed);

                return;
            }

            // Each half is ceil(len/2) bytes, taken from the start and from the end of the secret.
            // For an odd length the halves share the middle byte: 5 bytes give bytes 0 to 2 and
            // bytes 2 to 4, while 48 bytes give two separate 24-byte halves.
            int halfLength = (secret.Length + 1) / 2;

            byte[] firstHalf = new byte[halfLength];
            byte[] secondHalf = new byte[halfLength];

            Array.Copy(secret, 0, firstHalf, 0, halfLength);
            Array.Copy(secret, secret.Length - halfLength, secondHalf, 0, halfLength);

            md5Hash = new HmacPHash(HashingAlgorithmId.MD5, firstHalf, labelAndSeed);
            sha1Hash = new HmacPHash(HashingAlgorithmId.SHA1, secondHalf, labelAndSeed);
        }

        public void Clear()
        {
        }
    }
}
