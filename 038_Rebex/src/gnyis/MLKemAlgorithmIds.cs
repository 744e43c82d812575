/*
 * Constant aliases for the ML-KEM-512 and ML-KEM-768 algorithm ids; unlike MLKemNames, there is no
 * 1024 entry.
 */
using Rebex.Security.Cryptography;

namespace gnyis
{
    internal static class MLKemAlgorithmIds
    {
        public const AsymmetricKeyAlgorithmId MLKem512 = AsymmetricKeyAlgorithmId.MLKem512;

        public const AsymmetricKeyAlgorithmId MLKem768 = AsymmetricKeyAlgorithmId.MLKem768;
    }
}
