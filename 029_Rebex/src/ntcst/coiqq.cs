/*
 * Derives key material with one reused hash instance, which Release disposes. It hashes an
 * optional prefix, then the shared secret's length as four big-endian bytes, then the secret
 * itself, then an optional suffix.
 */
using System;

namespace ntcst
{
    internal class coiqq : KeyDerivationHash
    {
        private readonly hitzb hash;
        private readonly byte[] sharedSecret;
        private readonly byte[] lengthPrefix;

        public coiqq(Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, byte[] secret)
        {
            hash = new xiwye(hashAlgorithm).vpkiv();
            sharedSecret = secret;

            // GetBytes of an int yields four bytes, and reversing them on little-endian hosts
            // makes them big-endian; a 32-byte secret gives 00 00 00 20.
            lengthPrefix = BitConverter.GetBytes(secret.Length);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(lengthPrefix, 0, lengthPrefix.Length);
            }
        }

        public override byte[] ComputeHash(byte[] prefix, byte[] suffix)
        {
            if (prefix != null)
            {
                hash.gsnsm(prefix, 0, prefix.Length);
            }

            hash.gsnsm(lengthPrefix, 0, lengthPrefix.Length);
            hash.gsnsm(sharedSecret, 0, sharedSecret.Length);

            if (suffix != null)
            {
                hash.gsnsm(suffix, 0, suffix.Length);
            }

            byte[] result = hash.phrbm();
            hash.bihta();

            return result;
        }

        public override void Release()
        {
            ((IDisposable)hash).Dispose();
        }
    }
}
