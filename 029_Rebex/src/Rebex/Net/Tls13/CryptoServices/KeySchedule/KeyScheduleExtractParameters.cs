using Rebex.Net.Tls13.PseudoRandomComputation;
using Rebex.Security.Cryptography;
using Rebex.Utils;

namespace Rebex.Net.Tls13.CryptoServices.KeySchedule
{
    /// <summary>
    /// Contains parameters required
    /// for the extraction of the key schedule.
    /// </summary>
    internal class KeyScheduleExtractParameters
    {
        /// <summary>
        /// Constructs the object.
        /// </summary>
        /// <param name="salt">The Ikm salt.</param>
        /// <param name="ikm">The input keying material.</param>
        public KeyScheduleExtractParameters(
            PreBaseSecret salt,
            InputKeyingMaterial ikm,
            HashSizeInBytes hashSizeInBytes,
            HashingAlgorithm hashingAlgorithm)
        {
            // No argument is validated here; Extract reads all four values without further checks.
            Salt = salt;
            Ikm = ikm;
            // Gives the expected output size of Extract and should match the digest size of
            // HashingAlgorithm.
            HashSizeInBytes = hashSizeInBytes;
            HashingAlgorithm = hashingAlgorithm;
        }


        /// <summary>
        /// Returns the salt.
        /// </summary>
        /// <returns>The salt.</returns>
        public PreBaseSecret Salt { get; private set; }


        /// <summary>
        /// Returns the input keying material.
        /// </summary>
        /// <returns>The input keying material.</returns>
        public InputKeyingMaterial Ikm { get; private set; }


        /// <summary>
        /// Returns the size of the hashing buffer.
        /// </summary>
        /// <returns>Returns the size of the hashing buffer.</returns>
        public HashSizeInBytes HashSizeInBytes { get; private set; }


        /// <summary>
        /// Returns the HMAC algorithm.
        /// </summary>
        /// <returns>Returns the HMAC algorithm.</returns>
        public HashingAlgorithm HashingAlgorithm { get; private set; }
    }
}
