using Rebex;
using Rebex.Security.Cryptography;

namespace kdbmv
{
    /// <inheritdoc cref="System.Security.Cryptography.ICryptoTransform" />
    /// <seealso cref="System.Security.Cryptography.ICryptoTransform" />
    internal abstract class TraditionalCryptoTransform : System.Security.Cryptography.ICryptoTransform, System.IDisposable
    {
        #region Fields

        cthjn crcKey0;
        cthjn crcKey2;
        uint key0;
        uint key1;
        uint key2;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TraditionalCryptoTransform" /> class.
        /// </summary>
        /// <param name="password">The password.</param>
        public TraditionalCryptoTransform(byte[] password)
        {
            // This transform is refused when only FIPS algorithms are allowed.
            if (CryptoHelper.UseFipsAlgorithmsOnly)
                throw new System.Security.Cryptography.CryptographicException("Traditional PKWARE encryption is not available in FIPS mode.");

            ResetKeys();

            crcKey0 = new cthjn();
            // The CRC register holds the inverted key, so each update must invert it back; key0 is
            // always the negation of the register.
            crcKey0.kbnim = (long)~key0;

            crcKey2 = new cthjn();
            crcKey2.kbnim = (long)~key2;

            // Every password byte updates the keys in order, so an empty password leaves the
            // initial keys unchanged.
            for (int i = 0; i < password.Length; i++)
                UpdateKeys(password[i]);
        }

        #endregion

        #region Methods

        private void ResetKeys()
        {
            key0 = 0x12345678;
            key1 = 0x23456789;
            key2 = 0x34567890;
        }

        /// <summary>
        /// Updates the encryption keys with the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        protected void UpdateKeys(byte value)
        {
            crcKey0.igblu(value);
            key0 = unchecked((uint)~crcKey0.kbnim);

            // The arithmetic is unsigned 32-bit and wraps modulo 2^32.
            key1 = (key1 + (key0 & 0xFF)) * 134775813u + 1;

            // Only the top byte of key1 is fed into key2.
            crcKey2.igblu((byte)(key1 >> 24));
            key2 = unchecked((uint)~crcKey2.kbnim);
        }

        /// <summary>
        /// Computes the next key stream byte.
        /// </summary>
        /// <returns></returns>
        protected byte NextKeyByte()
        {
            // The low bit pattern of 2 makes the product nonzero and odd-even paired; only the low
            // 16 bits of key2 are used, and the result is bits 8 to 15 of the product.
            ushort num = (ushort)(key2 | 2);
            return (byte)((num * (num ^ 1)) >> 8);
        }

        /// <summary>
        /// Transforms the final block.
        /// </summary>
        /// <param name="inputBuffer">The input buffer.</param>
        /// <param name="inputOffset">The input offset.</param>
        /// <param name="inputCount">The input count.</param>
        /// <returns></returns>
        public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
        {
            byte[] outputBuffer = new byte[inputCount];
            TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, 0);
            return outputBuffer;
        }

        #endregion

        #region Interface ICryptoTransform Implementation

        /// <inheritdoc />
        /// <summary>
        /// Transforms the block.
        /// </summary>
        /// <param name="inputBuffer">The input buffer.</param>
        /// <param name="inputOffset">The input offset.</param>
        /// <param name="inputCount">The input count.</param>
        /// <param name="outputBuffer">The output buffer.</param>
        /// <param name="outputOffset">The output offset.</param>
        /// <returns></returns>
        public abstract int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);
        /// <inheritdoc />
        /// <summary>
        /// Gets a value indicating whether the current transform can be reused.
        /// </summary>
        /// <value>
        ///   <see langword="true" /> if the current transform can be reused; otherwise, <see langword="false" />.
        /// </value>
        public bool CanReuseTransform { get { return true; } }
        /// <inheritdoc />
        /// <summary>
        /// Gets a value indicating whether multiple blocks can be transformed.
        /// </summary>
        /// <value>
        ///   <see langword="true" /> if multiple blocks can be transformed; otherwise, <see langword="false" />.
        /// </value>
        public bool CanTransformMultipleBlocks { get { return true; } }
        /// <inheritdoc />
        /// <summary>
        /// Gets the input block size.
        /// </summary>
        /// <value>
        /// The input block size.
        /// </value>
        public int InputBlockSize { get { return 1; } }
        /// <inheritdoc />
        /// <summary>
        /// Gets the output block size.
        /// </summary>
        /// <value>
        /// The output block size.
        /// </value>
        public int OutputBlockSize { get { return 1; } }

        #region Interface IDisposable Implementation

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c>, to release both managed and unmanaged resources;
        /// <c>false</c>, to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing puts the keys back to their initial values, so key data derived from
                // the password does not remain.
                ResetKeys();

                // de-reference encryption keys:
                crcKey0 = crcKey2 = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion

        #endregion
    }
}
