using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace kdbmv
{
    /// <inheritdoc />
    /// <summary>
    /// Transparent decryption Crypto Transform class (decode from old algorithm).
    /// </summary>
    internal class TraditionalDecryptTransform : TraditionalCryptoTransform
    {
        /// <inheritdoc />
        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="password"></param>
        public TraditionalDecryptTransform(byte[] password)
            : base(password)
        {
        }

        #region Interface ICryptoTransform Implementation

        /// <inheritdoc />
        /// <summary>
        /// Executes block transformation/decryption from cipher text to plain text.
        /// </summary>
        /// <param name="inputBuffer">Block data to decrypt (cipher text).</param>
        /// <param name="inputOffset">Block offset to decrypt (cipher text).</param>
        /// <param name="inputCount">Block count to decrypt (cipher text).</param>
        /// <param name="outputBuffer">Output decrypted data (plain text).</param>
        /// <param name="outputOffset">Offset of decrypted data (plain text).</param>
        /// <returns>Decrypted length of data (plain text).</returns>
        public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            // The state carries over between calls, so cipher bytes must be passed in their
            // original order.
            int countBytes = inputCount;
            while (countBytes > 0)
            {
                // decrypt data:
                byte plainByte = (byte)(inputBuffer[inputOffset++] ^ NextKeyByte());

                // update encryption keys:
                UpdateKeys(plainByte);

                // store decrypted data:
                outputBuffer[outputOffset++] = plainByte;

                countBytes--;
            }
            return inputCount;
        }

        #endregion
    }
}
