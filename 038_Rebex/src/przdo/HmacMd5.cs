/*
 * Computes HMAC-MD5 with a 64-byte block: the key is XORed into the standard inner and outer pads,
 * and the message is hashed twice with MD5.
 */
using System;
namespace przdo
{
    internal class HmacMd5
    {
        private readonly byte[] key;

        public HmacMd5(byte[] key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(bg.ck(22048));
            }

            // Keys longer than the block are replaced by the result of kudfu.avtsp, and shorter
            // keys are zero-padded implicitly.
            if (key.Length > 64)
            {
                key = kudfu.avtsp(Rebex.Security.Cryptography.HashingAlgorithmId.MD5, key);
            }

            this.key = key;
        }

        public byte[] ComputeHash(byte[] data)
        {
            kudfu hash = new kudfu(Rebex.Security.Cryptography.HashingAlgorithmId.MD5);
            byte[] inner = new byte[64 + data.Length];
            byte[] outer = new byte[64 + hash.upafs / 8];

            // 54 and 92 are the HMAC inner and outer pad bytes; the key XOR below covers only the
            // key's length.
            for (int i = 0; i < 64; i++)
            {
                inner[i] = 54;
                outer[i] = 92;
            }

            for (int i = 0; i < key.Length; i++)
            {
                inner[i] ^= key[i];
                outer[i] ^= key[i];
            }

            data.CopyTo(inner, 64);
            data = hash.ftxuz(inner);
            data.CopyTo(outer, 64);
            return hash.ftxuz(outer);
        }
    }

}
