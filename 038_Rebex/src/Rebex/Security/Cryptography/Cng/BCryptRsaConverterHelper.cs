using System.Security.Cryptography;

namespace Rebex.Security.Cryptography.Cng
{
    /// <summary>
    /// Helper class for BCrypt converters.
    /// </summary>
    internal class BCryptRsaConverterHelper
    {
        /// <summary>
        /// Same message text as the converter's private constant, so both report missing RSA
        /// parameters identically.
        /// </summary>
        public const string INVALID_RSA_PARAMETERS_ERROR = "Invalid rsa parameters.";

        /// <summary>
        /// Check public key parameters.
        /// </summary>
        public static void CheckPublicKeyParameters(ref RSAParameters rsaParameters)
        {
            // Only exponent and modulus are required here; private parts are never checked by this
            // method.
            if (rsaParameters.Exponent == null || rsaParameters.Modulus == null)
                throw new CryptographicException(INVALID_RSA_PARAMETERS_ERROR);
        }
    }
}
