/*
 * Holds one constant that names the RSA asymmetric key algorithm identifier.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace dudog {

    internal static class xfjcl {

        public const AsymmetricKeyAlgorithmId nmgge = AsymmetricKeyAlgorithmId.RSA;
    }
}
