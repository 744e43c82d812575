namespace Rebex.Net.Protocols.Ssh
{
    internal class QBG
    {
        private readonly Rebex.Security.Cryptography.IHashTransform transform;

        private readonly byte[] prefix;

        private readonly byte[] buffer;

        /// <summary>
        /// Accumulation function.
        /// </summary>
        public QBG(
            Rebex.Security.Cryptography.HashingAlgorithm algorithm,
            byte[] sharedSecret,
            byte[] exchangeHash,
            byte[] sessionId)
        {
            if (algorithm == null)
                throw new System.ArgumentNullException("alg");

            if (sharedSecret == null)
                throw new System.ArgumentNullException("K");

            if (exchangeHash == null)
                throw new System.ArgumentNullException("H");

            if (sessionId == null)
                throw new System.ArgumentNullException("session_id");

            this.transform = algorithm.CreateTransform();

            Rebex.IO.TV writer = new Rebex.IO.TV();
            writer.ST(sharedSecret);
            writer.XT(exchangeHash);

            this.prefix = writer.R();

            this.buffer = new byte[sessionId.Length + 1];
            sessionId.CopyTo(this.buffer, 1);
        }
        /// <summary>
        /// Implements the key derivation function.
        /// </summary>
        public byte[] I(char letter, int length)
        {
            // Only the letters 'A' to 'Z' are accepted, and that letter becomes the first byte
            // hashed after the prefix.
            if (letter < 'A' || letter > 'Z')
                throw new System.ArgumentOutOfRangeException("X");
            if (length < 0)
                throw new System.ArgumentOutOfRangeException("length");

            // A length of 0 skips the loop and returns an empty array.
            byte[] result = new byte[length];
            int offset = 0;

            this.buffer[0] = (byte)letter;

            byte[] input = this.buffer;

            while (length > 0)
            {
                this.transform.Process(this.prefix, 0, this.prefix.Length);
                this.transform.Process(input, 0, input.Length);
                byte[] hash = this.transform.GetHash();

                int count = System.Math.Min(hash.Length, length);
                System.Array.Copy(hash, 0, result, offset, count);
                offset += count;
                length -= count;

                // Later blocks hash the prefix and all previous blocks instead of the letter.
                // Example: a 32-byte hash with 40 bytes requested gives 32 bytes from block one
                // and 8 from block two.
                input = new byte[offset];
                System.Array.Copy(result, input, offset);
                this.transform.Reset();
            }

            return result;
        }
    }
}
