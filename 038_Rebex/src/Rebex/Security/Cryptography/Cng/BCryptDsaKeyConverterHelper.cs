/*
 * Holds the magic-value check, parameter validation and constants used when converting between CNG
 * DSA key blobs and DSAParameters.
 */
using System.Security.Cryptography;
using Rebex.IO;

namespace Rebex.Security.Cryptography.Cng
{
    internal static class BCryptDsaKeyConverterHelper
    {
        /// <summary>
        /// Byte written 24 times in place of the counter and seed when a key has no usable seed.
        /// </summary>
        public const byte SEED_NONE_FILL_BYTE = 0xFF;
        public const string INVALID_DSA_PARAMETERS_ERROR = "Invalid dsa parameters.";
        /// <summary>
        /// Size of the private exponent slot that is added to the blob length for private keys.
        /// </summary>
        public const int PRIVATE_EXPONENT_SIZE_IN_BYTES = 20;
        private const string EXPECTED_DSA_PRIVATE_BLOB_ERROR = "Expected BCRYPT_DSAKEY_BLOB with private key.";
        private const string EXPECTED_DSA_PUBLIC_BLOB_ERROR = "Expected BCRYPT_DSAKEY_BLOB with public key.";

        /// <summary>
        /// Consumes the leading 32-bit magic and leaves the stream at the key-size field. Both the
        /// V1 and V2 magics pass, so the caller's own layout decides how the rest is read.
        /// </summary>
        public static void CheckMagicValue(PacketStream blobStream, bool isPrivateKey)
        {
            int magic = blobStream.ReadNativeInt32();
            if (isPrivateKey)
            {
                if (magic != BCryptNative.BCRYPT_DSA_PRIVATE_MAGIC && magic != BCryptNative.BCRYPT_DSA_PRIVATE_MAGIC_V2)
                {
                    throw new CryptographicException(EXPECTED_DSA_PRIVATE_BLOB_ERROR);
                }

            }
            else
            {
                if (magic != BCryptNative.BCRYPT_DSA_PUBLIC_MAGIC && magic != BCryptNative.BCRYPT_DSA_PUBLIC_MAGIC_V2)
                {
                    throw new CryptographicException(EXPECTED_DSA_PUBLIC_BLOB_ERROR);
                }
            }
        }

        public static void CheckPrivateKeyParameters(ref DSAParameters dsaParameters)
        {
            if (dsaParameters.X == null)
            {
                throw new CryptographicException(INVALID_DSA_PARAMETERS_ERROR);
            }
        }

        /// <summary>
        /// P, Q and G are always required. Y is required only for public keys, since private-key
        /// callers may pass parameters without Y.
        /// </summary>
        public static void CheckPublicKeyParameters(ref DSAParameters dsaParameters, bool isPrivateKey)
        {
            if ((dsaParameters.P == null || dsaParameters.Q == null || dsaParameters.G == null) ||
                (dsaParameters.Y == null && !isPrivateKey))
            {
                throw new CryptographicException(INVALID_DSA_PARAMETERS_ERROR);
            }
        }
    }
}
