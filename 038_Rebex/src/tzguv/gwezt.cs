using System;
using System.Security.Cryptography;


namespace tzguv
{
    /// <summary>
    /// Abstract base class for SHA-2 implementations.
    /// </summary>
    internal abstract class gwezt : exfwz, IDisposable
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="gwezt"/> class.
        /// </summary>
        protected gwezt(bool useFips)
        {
            if (!useFips)
            {
                tmqlb.rfycp("SHA2Managed");
            }

            m_buff = new byte[this.BlockSize];
        }

        #endregion

        /// <summary>
        /// Gets an instance of a specific SHA-2 hash algorithm.
        /// </summary>
        /// <param name="algorithmType">Hashing algorithm id.</param>
        /// <param name="useFips">Flag passed to the algorithm constructor.</param>
        public static gwezt fnyuy(Rebex.Security.Cryptography.HashingAlgorithmId algorithmType, bool useFips)
        {
            switch (algorithmType)
            {
                case Rebex.Security.Cryptography.HashingAlgorithmId.SHA224:
                    return new smqsu(false, useFips);

                case Rebex.Security.Cryptography.HashingAlgorithmId.SHA256:
                    return new smqsu(true, useFips);

                case Rebex.Security.Cryptography.HashingAlgorithmId.SHA384:
                    return new mtosl(false, useFips);

                case Rebex.Security.Cryptography.HashingAlgorithmId.SHA512:
                    return new mtosl(true, useFips);

                default:
                    throw new CryptographicException("Unsupported hash algorithm.");
            }
        }

        #region HashCore

        /// <summary>
        /// Processes a part of a message being hashed.
        /// </summary>
        /// <remarks>
        /// When hashing all data at once this method is only called once. If data is hashed
        /// by blocks it can be called multiple times.
        /// </remarks>
        /// <param name="data">Message (part) being hashed.</param>
        /// <param name="start">Starting point of the message part.</param>
        /// <param name="length">Length of the message part.</param>
        public void dilaq(byte[] data, int start, int length)
        {
            // Lengths are counted in bits, so a 10-byte chunk adds 80 to the low counter.
            ulong newBits = (ulong)length << 3;
            m_bc += newBits;
            // Unsigned wraparound leaves the sum smaller than the addend, which is how a carry out
            // of the low 64 bits is detected.
            if (m_bc < newBits)
            {
                // With an 8-byte counter there is no high word to carry into, and a full high word
                // cannot take another carry, so either case is rejected.
                if ((this.CounterSize == 8) || (m_bh == ulong.MaxValue))
                {
                    throw new InvalidOperationException("Data too long.");
                }
                m_bh++;
            }

            // complete the partially filled block first
            if ((m_bInd > 0) && (m_bInd + length >= this.BlockSize))
            {
                // The number of bytes still free in the buffer, which is also the number taken
                // from the input.
                int len = this.BlockSize - m_bInd;
                Buffer.BlockCopy(data, start, m_buff, m_bInd, len);
                start += len;
                length -= len;
                this.HashPass(m_buff, 0);
                m_bInd = 0;
            }

            // Whole blocks are compressed straight from the caller's array without copying, and
            // only a tail shorter than one block is kept in the buffer.
            while (length > 0)
            {
                if (length >= this.BlockSize)
                {
                    this.HashPass(data, start);
                    start += this.BlockSize;
                    length -= this.BlockSize;
                }
                else
                {
                    Buffer.BlockCopy(data, start, m_buff, m_bInd, length);
                    m_bInd += length;
                    length = 0;
                }
            }
        }

        #endregion

        #region HashFinal

        /// <summary>
        /// Finalizes the computation and gets the message digest.
        /// </summary>
        /// <remarks>
        /// The digest is returned in a new byte array.
        /// </remarks>
        /// <returns>Message digest.</returns>
        public byte[] rjgpl()
        {
            // append the binary value 10000000 to the message (8 bits)
            m_buff[m_bInd++] = 0x80;

            // if the message size counter does not fit into this block,
            // finish this block and continue with a new one
            if (m_bInd > this.BlockSize - this.CounterSize)
            {
                // The buffer keeps bytes from earlier blocks, so the rest of this block is zeroed
                // before it is compressed.
                Array.Clear(m_buff, m_bInd, this.BlockSize - m_bInd);
                this.HashPass(m_buff, 0);
                m_bInd = 0;
            }

            // append 0 till the size fits in this block (plus the size counter)
            int zeroLength = this.BlockSize - this.CounterSize - m_bInd;
            // Zero padding ends exactly where the length counter starts. Example: SHA-256 with 20
            // bytes plus the 0x80 marker gives 64 - 8 - 21 = 35 zero bytes.
            Array.Clear(m_buff, m_bInd, zeroLength);

            // for SHA-384 and SHA-512 the counter is 128 bits long - write its high part
            if (this.CounterSize == 16)
            {
                // The high counter word is written only for 16-byte counters. The bytes at this
                // position may still hold data from earlier blocks, so they are cleared or
                // overwritten here.
                if (m_bh == 0)
                {
                    Array.Clear(m_buff, this.BlockSize - 16, 8);
                }
                else
                {
                    this.WriteUInt64(m_buff, this.BlockSize - 16, m_bh);
                }
            }

            // append bit count to the end of the block
            this.WriteUInt64(m_buff, this.BlockSize - 8, m_bc);

            // The digest is read from the state only after this final block has been compressed.
            this.HashPass(m_buff, 0); // pass the last block
            return GetDigest(); // return the digest
        }

        #endregion

        #region Conversions

        /// <summary>
        /// Converts an unsigned 32bit integer into a 4 byte array.
        /// </summary>
        /// <param name="buffer">Target byte buffer.</param>
        /// <param name="position">Write position starting index.</param>
        /// <param name="value">Input integer.</param>
        internal void WriteUInt32(byte[] buffer, int position, uint value)
        {
            // Big-endian order, most significant byte first, as the digest byte layout requires.
            buffer[position++] = (byte)(value >> 24);
            buffer[position++] = (byte)(value >> 16);
            buffer[position++] = (byte)(value >> 8);
            buffer[position] = (byte)value;
        }

        /// <summary>
        /// Converts an unsigned 64bit integer into a 8 byte array.
        /// </summary>
        /// <param name="buffer">Target byte buffer.</param>
        /// <param name="position">Write position starting index.</param>
        /// <param name="value">Input integer.</param>
        internal void WriteUInt64(byte[] buffer, int position, ulong value)
        {
            // Big-endian order is used for both the length counter and the 64-bit digest words.
            buffer[position++] = (byte)(value >> 56);
            buffer[position++] = (byte)(value >> 48);
            buffer[position++] = (byte)(value >> 40);
            buffer[position++] = (byte)(value >> 32);
            buffer[position++] = (byte)(value >> 24);
            buffer[position++] = (byte)(value >> 16);
            buffer[position++] = (byte)(value >> 8);
            buffer[position] = (byte)value;
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Resets the inner engine state.
        /// </summary>
        public virtual void wnird()
        {
            // Clearing the buffer index and both counters lets the same instance hash a new
            // message.
            m_bInd = 0;

            // set the bit counters back to 0
            m_bh = 0;
            m_bc = 0;

            Array.Clear(m_buff, 0, m_buff.Length);
        }

        #endregion

        /// <summary>
        /// Dispose only resets the state, so the buffer contents are cleared.
        /// </summary>
        public void Dispose()
        {
            wnird();
        }

        #region Abstracts and fields

        /// <summary>
        /// Gets the size of the message digest in bits.
        /// </summary>
        public abstract int HashSize { get; }

        /// <summary>
        /// Gets the input block size (in bytes).
        /// </summary>
        // (8 * 64 = 512bits for SHA-224 and SHA-256, 8 * 128 = 1024 bits for SHA-384 and SHA-512)
        protected abstract int BlockSize { get; }

        /// <summary>
        /// Gets the size of the message bit counter in bytes.
        /// </summary>
        // (8 * 8 = 64bits for SHA-224 and SHA-256, 2 * 8 * 8 = 128 bits for SHA-384 and SHA-512)
        protected abstract int CounterSize { get; }

        /// <summary>
        /// Block function for the inner transformation pass.
        /// </summary>
        /// <param name="input">Source block buffer.</param>
        /// <param name="inputOffset">Starting offset in the source block.</param>
        protected abstract void HashPass(byte[] input, int inputOffset);

        /// <summary>
        /// Converts the current state to the message digest and returns it.
        /// </summary>
        /// <returns>Message digest.</returns>
        protected abstract byte[] GetDigest();

        /// <summary>
        /// Inner transformation block buffer.
        /// </summary>
        private byte[] m_buff;

        /// <summary>
        /// Ranges from 0 up to BlockSize - 1 between calls. It is never left equal to BlockSize,
        /// because a full block is compressed straight away.
        /// </summary>
        private int m_bInd;             // current free byte in the buffer

        /// <summary>
        /// Number of hashed bits.
        /// </summary>
        private ulong m_bc;             // number of bits hashed so far

        /// <summary>
        /// High part of the hashed bits count.
        /// </summary>
        private ulong m_bh;             // SHA-384 and SHA-512 use a 128bit counter - see spec

        #endregion
    }
}
