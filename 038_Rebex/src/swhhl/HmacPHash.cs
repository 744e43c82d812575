/*
 * Produces the TLS P_hash byte stream for one HMAC algorithm. A(0) is the seed, and each round
 * computes A(i) = HMAC(secret, A(i-1)), then appends HMAC(secret, A(i) + seed). Output is buffered
 * so that successive GetBytes calls continue one stream, and Reset restarts it from the seed.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace swhhl
{
    internal class HmacPHash : DeriveBytes
    {
        private byte[] currentA;
        private byte[] seed;
        private IHashTransform hmac;
        private MemoryStream output;

        public HmacPHash(HashingAlgorithmId algorithm, byte[] secret, byte[] seedBytes)
        {
            HashingAlgorithm algKey = new HashingAlgorithm(algorithm);
            algKey.KeyMode = HashingAlgorithmKeyMode.HMAC;
            algKey.SetKey(secret);

            hmac = algKey.CreateTransform();

            seed = seedBytes;

            output = new MemoryStream();

            this.Reset();
        }

        public override void Reset()
        {
            byte[] buffer = output.GetBuffer();
            // Zeroes the whole backing buffer, not only its used length, before discarding the
            // buffered bytes.
            Array.Clear(buffer, 0, buffer.Length);
            output.SetLength(0);

            currentA = seed;
        }

        public override byte[] GetBytes(int count)
        {
            while ((int)output.Length < count)
            {
                hmac.Process(currentA, 0, currentA.Length);

                currentA = hmac.GetHash();

                // Resets between the two MACs so that the A(i) computation and the output block
                // each start from a fresh HMAC state.
                hmac.Reset();

                hmac.Process(currentA, 0, currentA.Length);
                hmac.Process(seed, 0, seed.Length);

                byte[] block = hmac.GetHash();

                hmac.Reset();

                output.Write(block, 0, block.Length);
            }

            byte[] buffer = output.GetBuffer();
            byte[] result = new byte[count];
            Array.Copy(buffer, 0, result, 0, count);

            // Leftover bytes move to the front and are kept for the next call. For example, with
            // 32-byte SHA-256 blocks, GetBytes(48) produces 64 bytes, returns 48 and keeps 16.
            int remaining = (int)output.Length - count;
            Array.Copy(buffer, count, buffer, 0, remaining);
            output.SetLength(remaining);

            return result;
        }

        public void Clear()
        {
            hmac.Dispose();

            currentA = null;
            seed = null;
        }
    }
}
