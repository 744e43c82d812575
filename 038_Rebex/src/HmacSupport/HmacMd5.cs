/*
 * Computes an HMAC over MD5: the constructor keeps the key, hashing keys over the 64-byte block
 * first, and ComputeHash hashes the padded key plus data, then the padded key plus that inner
 * digest.
 */
namespace HmacSupport
{
    class HmacMd5
    {
        private readonly byte[] key;

        public HmacMd5 (byte[] key)
        {
            if (key == null) throw new System.ArgumentNullException("key");

            // Hashing long keys keeps every key at most 64 bytes, so the XOR loop below stays in
            // bounds.
            if (key.Length > 64)
                key = Rebex.Security.Cryptography.HashingAlgorithm.ComputeHash (Rebex.Security.Cryptography.HashingAlgorithmId.MD5, key);

            this.key = key;
        }

        public byte[] ComputeHash (byte[] data)
        {
            var hashf = new Rebex.Security.Cryptography.HashingAlgorithm (Rebex.Security.Cryptography.HashingAlgorithmId.MD5);
            byte[] innerBuffer = new byte[64 + data.Length];
            byte[] outerBuffer = new byte[hashf.HashSize / 8 + 64];

            for (int i = 0; i < 64; i++)
            {
                innerBuffer[i] = 54;
                outerBuffer[i] = 92;
            }

            // Key bytes past a short key's length leave the pad unchanged, as if the key were
            // zero-padded.
            for (int i = 0; i < this.key.Length; i++)
            {
                innerBuffer[i] ^= this.key[i];
                outerBuffer[i] ^= this.key[i];
            }

            data.CopyTo (innerBuffer, 64);
            data = hashf.ComputeHash (innerBuffer);
            // The inner digest fills the outer buffer's tail, sized HashSize / 8 bytes.
            data.CopyTo (outerBuffer, 64);
            return hashf.ComputeHash (outerBuffer);
        }
    }
}
