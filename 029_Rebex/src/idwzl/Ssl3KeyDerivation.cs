/*
 * Produces the SSL 3.0 key block by appending one 16-byte MD5 block per loop pass until the
 * request fits, then serves the bytes from the kzjbz output. The counter keeps advancing across
 * calls until Reset starts the sequence over.
 */
using Rebex.Diagnostics;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace idwzl
{
    /// <summary>
    /// SSL 3.0 key derivation: MD5(secret + SHA1('A', secret, seed)), MD5(secret + SHA1('BB', secret, seed)), ...
    /// </summary>    
    internal class Ssl3KeyDerivation : DeriveBytes
    {
        byte[] seed, secret;
        IHashTransform md5, sha1;
        /// <summary>
        /// Internal sequence number; represents / counts EX blocks
        /// </summary>
        int counter;
        byte[] prefix;
        kzjbz output = new kzjbz();

        public Ssl3KeyDerivation(byte[] secret, byte[] seed)
        {
            this.secret = secret;
            this.seed = seed;

            this.md5 = new HashingAlgorithm(HashingAlgorithmId.MD5).CreateTransform();
            this.sha1 = new HashingAlgorithm(HashingAlgorithmId.SHA1).CreateTransform();

            // Room for 26 letters, 'A' to 'Z', which bounds the sequence at 26 blocks, or 416
            // bytes.
            prefix = new byte[26];

            Reset();
        }

        public override void Reset()
        {
            output.rgieq();
            this.counter = 1;
        }

        public override byte[] GetBytes(int count)
        {
            // A fresh GetBytes(48) runs three passes, using "A", "BB" and "CCC".
            while (output.Length < count)
            {
                for (int j = 0; j < this.counter; j++)
                    this.prefix[j] = (byte)(64 + this.counter);
                this.sha1.Reset();
                this.sha1.Process(this.prefix, 0, this.counter);
                this.sha1.Process(this.secret, 0, this.secret.Length);
                this.sha1.Process(this.seed, 0, this.seed.Length);

                this.md5.Reset();
                this.md5.Process(this.secret, 0, this.secret.Length);
                this.md5.Process(this.sha1.GetHash(), 0, 160 / 8);

                this.output.Write(this.md5.GetHash(), 0, 16);

                this.counter += 1;
            }

            byte[] buffer;
            buffer = output.ojeog(0, count); 
            output.sykko(count);

            return buffer;
        }

        public void Close()
        {

        }
    }
}
