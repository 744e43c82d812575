using System;
using System.IO;
using System.Linq;

namespace Rebex.Net
{
    internal class SshSecurityParametersDeriver
    {
        /// <summary>
        /// The SSH key and key material derivation engine.
        /// </summary>
        private readonly SshKeyMaterialDeriver _deriver;

        /// <summary>
        /// The H value.
        /// </summary>
        private readonly byte[] _h;

        /// <summary>
        /// The Session ID value.
        /// </summary>
        private readonly byte[] _sessionId;

        /// <summary>
        /// Initializes a new instance of the <see cref="SshSecurityParametersDeriver"/> class.
        /// </summary>
        /// <param name="deriver">The SSH key and key material derivation engine.</param>
        /// <param name="H">Exchange hash 'H' value.</param>
        /// <param name="session_id">Session 'ID' value.</param>
        public SshSecurityParametersDeriver(SshKeyMaterialDeriver deriver, byte[] H, byte[] session_id)
        {
            _deriver = deriver;
            _h = H;
            _sessionId = session_id;
        }

        /// <summary>
        /// Derives a key, or key material.
        /// </summary>
        /// <remarks>
        /// This method composes the hash operation and follows the key and/or key material derivation steps of RFC-4253, 7.2. Output from Key Exchange in 'Key Exchange'.
        /// </remarks>
        /// <param name="X">ASCII letter value that uniquely identifies the process, with meaning as per RFC-4253</param>
        /// <param name="length">The number of bytes to derive</param>
        public byte[] DeriveKey(char X, int length)
        {
            // A zero length returns an empty array without hashing.
            if (length == 0)
            {
                return new byte[] { };
            }

            // The first block is HASH(H || X || session_id); X is written as one byte, so only
            // values below 256 survive the cast.
            MemoryStream seed = new MemoryStream();
            seed.Write(_h, 0, _h.Length);
            seed.WriteByte((byte)X);
            seed.Write(_sessionId, 0, _sessionId.Length);
            byte[] value = _deriver.GetHash(null, seed.ToArray());

            // reset buffer (we have already written _h to that buffer, so don't shrink it)
            seed.SetLength(_h.Length);

            // prepare array
            byte[] key = new byte[length];
            // Later blocks hash H followed by every block so far: K2 = HASH(H || K1), K3 = HASH(H
            // || K1 || K2). With a 32-byte hash and length 40, K1 fills bytes 0-31 and the first 8
            // bytes of K2 fill 32-39.
            int pos = 0;
            // copy_count never goes past the remaining length, so pos reaches length exactly and
            // the loop ends.
            while (true)
            {
                // max to write
                int copy_count = Math.Min(value.Length, length - pos);

                // copy minimum of: according to the HASH function and still-needed bytes
                Array.Copy(value, 0, key, pos, copy_count);

                // increment position
                pos += copy_count;

                // all required bytes are written
                if (pos == length)
                {
                    break;
                }

                // add value to HASH function
                seed.Write(value, 0, value.Length);

                // get new hash value
                value = _deriver.GetHash(null, seed.ToArray());
            }

            // done
            return key;
        }
    }
}
