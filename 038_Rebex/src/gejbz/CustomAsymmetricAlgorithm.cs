/*
 * Exposes one AsymmetricKeyAlgorithmId constant made by casting a raw integer to the library enum.
 */
using Rebex.Security.Cryptography;

namespace gejbz
{
    internal static class CustomAsymmetricAlgorithm
    {
        public const AsymmetricKeyAlgorithmId Id = (AsymmetricKeyAlgorithmId)9;
    }
}
