/*
 * Implements a byte-by-byte stream cipher for ZIP entries as an ICryptoTransform. A password is
 * turned into three 32-bit keys. Each byte is XORed with a keystream byte derived from the third
 * key, and then all three keys are advanced using the ciphertext byte. Encryptor and decryptor
 * share this state machine, so they stay in step only when each starts fresh and is fed the same
 * bytes in the same order.
 */
namespace Rebex.IO.Compression
{
    #region Imports

    using System;
    using System.Security.Cryptography;
    using Rebex;

    #endregion

    /// <summary>
    /// Key state advances with every byte processed, so one instance covers exactly one continuous
    /// stream.
    /// </summary>
    internal abstract class ZipCryptoTransform : ICryptoTransform
    {
        #region Fields

        /// <summary>
        /// Keys k0 and k2 are kept inside these CRC objects as complemented hash values, and after
        /// each update they are complemented back into m_k0 and m_k2.
        /// </summary>
        private Crc32 m_crc0;
        private Crc32 m_crc2;

        private uint m_k0;
        private uint m_k1;
        private uint m_k2;

        #endregion

        #region Constructor

        /// <summary>
        /// Only the low 8 bits of each password character reach the keys.
        /// </summary>
        public ZipCryptoTransform(string password)
        {
            InitKeys();
            m_crc0 = new Crc32();
            m_crc0.CurrentHash = ~m_k0;
            m_crc2 = new Crc32();
            m_crc2.CurrentHash = ~m_k2;
            foreach (char c in password)
            {
                UpdateKeys((byte)c);
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Fixed starting key values; Dispose resets the keys to them as well.
        /// </summary>
        private void InitKeys()
        {
            m_k0 = 0x12345678;
            m_k1 = 0x23456789;
            m_k2 = 0x34567890;
        }

        //
        // update k0, k1, k2 with next byte
        //
        protected void UpdateKeys(byte c)
        {
            m_crc0.Update(c);
            m_k0 = (uint)~m_crc0.CurrentHash;

            // Only the low byte of k0 enters k1, and the multiply wraps modulo 2^32 in an
            // unchecked context.
            m_k1 = (m_k1 + (m_k0 & 0x000000FF)) * 0x08088405 + 1;

            // Only the top byte of k1 feeds the k2 update.
            m_crc2.Update((byte)(m_k1 >> 24));
            m_k2 = (uint)~m_crc2.CurrentHash;
        }

        //
        // next byte from stream
        //
        protected byte DecryptByte()
        {
            // Takes the low 16 bits of k2 with bit 1 forced on, computes the product in int, and
            // keeps bits 8 to 15. E.g. low bits 0x0000 give tmp 2, then 2 * 3 = 6, and 6 >> 8 = 0.
            ushort tmp = (ushort)(m_k2 | 2);
            return (byte)((tmp * (tmp ^ 1)) >> 8);
        }

        #endregion

        #region ICryptoTransform Members

        #region Methods

        public abstract int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);

        /// <summary>
        /// Processes the last bytes exactly like TransformBlock, into a new array of inputCount
        /// bytes; key state is not reset afterwards.
        /// </summary>
        public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
        {
            byte[] ret = new byte[inputCount];
            TransformBlock(inputBuffer, inputOffset, inputCount, ret, 0);
            return ret;
        }

        #endregion

        #region Properties

        public bool CanReuseTransform
        {
            get { return true; }
        }

        public bool CanTransformMultipleBlocks
        {
            get { return true; }
        }

        /// <summary>
        /// One-byte blocks let callers pass any length.
        /// </summary>
        public int InputBlockSize
        {
            get { return 1; }
        }

        public int OutputBlockSize
        {
            get { return 1; }
        }

        #endregion

        #endregion

        #region Destructor

        /// <summary>
        /// Resets the keys and drops the CRC objects, after which UpdateKeys can no longer run.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                InitKeys();
                m_crc0 = m_crc2 = null;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #endregion
    }

    //
    // decryptor
    //
    internal class ZipCryptoDecryptor : ZipCryptoTransform
    {
        public ZipCryptoDecryptor(string password) : base(password)
        {
        }

        #region ICryptoTransform methods
        public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            for (int i = inputCount; i > 0; i--)
            {
                // Keys advance with the ciphertext byte just read, before the next output byte is
                // produced.
                byte curval = inputBuffer[inputOffset++];
                outputBuffer[outputOffset++] = (byte)(curval ^ DecryptByte());
                UpdateKeys(curval);
            }
            return inputCount;
        }
        #endregion
    }

    //
    // encryptor
    //
    internal class ZipCryptoEncryptor : ZipCryptoTransform
    {
        public ZipCryptoEncryptor(string password) : base(password)
        {
        }

        #region ICryptoTransform methods
        public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            for (int i = inputCount; i > 0; i--)
            {
                // Keys advance with the ciphertext just produced, which is the same byte the
                // decryptor feeds in.
                byte curval = (byte)(inputBuffer[inputOffset++] ^ DecryptByte());
                UpdateKeys(curval);
                outputBuffer[outputOffset++] = curval;
            }
            return inputCount;
        }
        #endregion
    }
}
