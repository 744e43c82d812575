/*
 * Derives key bytes from a password and a salt in the PBKDF2 manner. Block i is the keyed hash of
 * the salt followed by i as a 4-byte big-endian number, XORed with the repeated hashes of that
 * result for iterationCount rounds in all. The keyed hash is a vqrda built from the password over
 * a hash from kudfu; it is SHA-1 unless another algorithm is given, and the constructors without a
 * count use 1000 iterations. GetBytes streams the blocks and keeps the unused end of the last one,
 * so consecutive calls continue one output. Setting the salt or the count, or calling Reset,
 * restarts at block 1.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Rebex;
using Rebex.Security.Cryptography;
using StringOrByteArray = Rebex.Utils.StringOrByteArray;

namespace przdo
{
    internal class odkcl : DeriveBytes
    {
        private KeyedHashAlgorithm hmac;

        private int hashSize;

        private int iterationCount;

        private byte[] saltValue;

        /// <summary>
        /// Number of the next block ComputeBlock produces, starting at 1.
        /// </summary>
        private uint blockIndex;

        /// <summary>
        /// Unread bytes of the last block lie in buffer from startIndex up to endIndex; equal
        /// values mean none are pending.
        /// </summary>
        private int startIndex;

        private int endIndex;

        private byte[] buffer;

        public odkcl(string password, int saltSize)
            : this(password, saltSize, 1000)
        {
        }

        public odkcl(string password, byte[] salt)
            : this(password, salt, 1000)
        {
        }

        /// <summary>
        /// The salt of saltSize bytes comes from nlgdm.xvqdp(); sizes 0 to 7 pass the first check,
        /// but the fcnce setter rejects them. ResetState runs again at the end because hashSize was
        /// still 0 when the setters allocated the buffer.
        /// </summary>
        public odkcl(string password, int saltSize, int iterations)
        {
            if (saltSize < 0)
            {
                throw new ArgumentOutOfRangeException("saltSize");
            }
            if (password == null)
            {
                throw new ArgumentNullException("password");
            }
            byte[] array = new byte[saltSize];
            nlgdm.xvqdp().GetBytes(array);
            fcnce = array;
            pqmqx = iterations;
            System.Security.Cryptography.HashAlgorithm hash = new kudfu(HashingAlgorithmId.SHA1).frtwl(allowRandomKey: false);
            hmac = new vqrda(hash, Encoding.UTF8.GetBytes(password));
            hashSize = hash.HashSize / 8;
            ResetState();
        }

        public odkcl(string password, byte[] salt, int iterations)
            : this(HashingAlgorithmId.SHA1, Encoding.UTF8.GetBytes(password), salt, iterations)
        {
        }

        internal odkcl(HashingAlgorithmId algorithm, StringOrByteArray password, byte[] salt, int iterations)
            : this(algorithm, password.GetArray(qhzro.cnqpz), salt, iterations)
        {
        }

        public odkcl(byte[] password, byte[] salt, int iterations)
            : this(HashingAlgorithmId.SHA1, password, salt, iterations)
        {
        }

        private odkcl(HashingAlgorithmId algorithm, byte[] password, byte[] salt, int iterations)
            : this(new kudfu(algorithm), password, salt, iterations)
        {
        }

        internal odkcl(kudfu hashFactory, byte[] password, byte[] salt, int iterations)
        {
            if (password == null)
            {
                throw new ArgumentNullException("password");
            }
            fcnce = salt;
            pqmqx = iterations;
            System.Security.Cryptography.HashAlgorithm hash = hashFactory.frtwl(allowRandomKey: false);
            hmac = new vqrda(hash, password);
            hashSize = hash.HashSize / 8;
            ResetState();
        }

        /// <summary>
        /// The first round hashes the salt followed by blockIndex; each later round hashes the
        /// previous output and XORs it into result. With iterationCount 1 the loop is skipped and
        /// the first round is returned. blockIndex then advances to the following block.
        /// </summary>
        private byte[] ComputeBlock()
        {
            // Reversing on little-endian machines gives big-endian order, so block 1 is encoded as
            // 00 00 00 01.
            Span<byte> span = BitConverter.GetBytes(blockIndex);
            if (BitConverter.IsLittleEndian)
            {
                span.Reverse();
            }
            hmac.TransformBlock(saltValue, 0, saltValue.Length, saltValue, 0);
            hmac.TransformFinalBlock(span.ToArray(), 0, span.Length);
            byte[] array = hmac.Hash;
            // Resets the keyed hash before ComputeHash runs the later rounds.
            hmac.Initialize();
            byte[] result = array;
            for (int i = 2; i <= iterationCount; i++)
            {
                array = hmac.ComputeHash(array);
                for (int j = 0; j < hashSize; j++)
                {
                    result[j] ^= array[j];
                }
            }
            blockIndex++;
            return result;
        }

        /// <summary>
        /// Discards pending output and sizes the buffer to one hash output.
        /// </summary>
        private void ResetState()
        {
            if (buffer != null)
            {
                Array.Clear(buffer, 0, buffer.Length);
            }
            buffer = new byte[hashSize];
            blockIndex = 1u;
            startIndex = 0;
            endIndex = 0;
        }

        public override void Reset()
        {
            ResetState();
        }

        /// <summary>
        /// Serves leftover bytes first, then fresh blocks, and buffers the unused end of the last
        /// block. Example with 20-byte blocks: GetBytes(30) returns block 1 and the first 10 bytes
        /// of block 2, leaving 10 buffered; GetBytes(5) then returns 5 of those and moves
        /// startIndex to 5.
        /// </summary>
        public override byte[] GetBytes(int cb)
        {
            if (cb <= 0)
            {
                throw new ArgumentOutOfRangeException("cb");
            }
            byte[] result = new byte[cb];
            int offset = 0;
            int available;
            while (true)
            {
                if (offset >= cb)
                {
                    return result;
                }
                // Leftover bytes can exist only on the first pass, so copying them to result at 0
                // is correct; if they cover cb, only cb are taken.
                if (endIndex - startIndex > 0)
                {
                    available = endIndex - startIndex;
                    if (cb < available)
                    {
                        Array.Copy(buffer, startIndex, result, 0, cb);
                        startIndex += cb;
                        break;
                    }
                    Array.Copy(buffer, startIndex, result, 0, available);
                    offset += available;
                    startIndex = 0;
                    endIndex = 0;
                    continue;
                }
                byte[] block = ComputeBlock();
                available = cb - offset;
                if (available > hashSize)
                {
                    Array.Copy(block, 0, result, offset, hashSize);
                    offset += hashSize;
                    continue;
                }
                Array.Copy(block, 0, result, offset, available);
                Array.Copy(block, available, buffer, startIndex, hashSize - available);
                // When the block is used up exactly, hashSize − available is 0 and nothing is
                // kept.
                endIndex = endIndex + hashSize - available;
                break;
            }
            return result;
        }

        /// <summary>
        /// The count must be positive; changing it restarts the output.
        /// </summary>
        public int pqmqx
        {
            get
            {
                return iterationCount;
            }
            set
            {
                if (value <= 0)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                iterationCount = value;
                ResetState();
            }
        }

        /// <summary>
        /// Both accessors copy the array, so later changes by the caller do not reach the stored
        /// salt; the setter needs at least 8 bytes and restarts the output.
        /// </summary>
        public byte[] fcnce
        {
            get
            {
                return (byte[])saltValue.Clone();
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                if (value.Length < 8)
                {
                    throw new ArgumentException(null, "value");
                }
                saltValue = (byte[])value.Clone();
                ResetState();
            }
        }
    }
}
