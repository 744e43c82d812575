using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace kdbmv
{
    /// <inheritdoc />
    /// <summary>
    /// Transparent encryption Crypto Transform class (encode by old algorithm).
    /// </summary>
    internal class TraditionalEncryptTransform : TraditionalCryptoTransform
    {
        /// <inheritdoc />
        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="password"></param>
        public TraditionalEncryptTransform(byte[] password)
            : base(password)
        {
        }

        #region Interface ICryptoTransform Implementation

        /// <inheritdoc />
        /// <summary>
        /// Executes block transformation/encryption from plain text to cipher text.
        /// </summary>
        /// <param name="inputBuffer">Block data to encrypt (plain text).</param>
        /// <param name="inputOffset">Block offset to encrypt (plain text).</param>
        /// <param name="inputCount">Block count to encrypt (plain text).</param>
        /// <param name="outputBuffer">Output encrypted data (cipher text).</param>
        /// <param name="outputOffset">Offset of encrypted data (cipher text).</param>
        /// <returns>Encrypted length of data (cipher text).</returns>
        public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            // Each byte changes the key state, so blocks must be processed in stream order and the
            // transform cannot be reused on a new stream.
            int countBytes = inputCount;
            while (countBytes > 0)
            {
                // encrypt data and store encrypted data:
                byte plainByte = inputBuffer[inputOffset++];
                // The keys are updated with the plain byte, not the cipher byte, so encryption and
                // decryption follow the same key sequence.
                outputBuffer[outputOffset++] = (byte)(plainByte ^ NextKeyByte());

                // update encryption keys:
                UpdateKeys(plainByte);

                countBytes--;
            }
            return inputCount;
        }

        #endregion
    }
}
