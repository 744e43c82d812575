/*
 * Holds the RSA public exponent and modulus that ReadSignedKey copies into its parameters to check
 * the key signature.
 */
namespace Licensing {
    /// <summary>
    ///  Public key.
    /// </summary>
    internal class PublicKey {
        public PublicKey() {
        }

        /// <summary>
        ///  Everyone's favorite exponent.
        /// </summary>
        public static readonly byte[] Exponent = new byte[]{(byte)0, (byte)1, (byte)0, (byte)1};

        /// <summary>
        ///  Public key modulus.
        /// </summary>
        public static readonly byte[] Modulus = new byte[64];
    }
}
