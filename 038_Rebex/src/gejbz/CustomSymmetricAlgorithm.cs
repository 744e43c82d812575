/*
 * Exposes one SymmetricKeyAlgorithmId constant made by casting a raw integer to the library enum.
 */
using Rebex.Security.Cryptography;

namespace gejbz
{
    internal static class CustomSymmetricAlgorithm
    {
        public const SymmetricKeyAlgorithmId Id = (SymmetricKeyAlgorithmId)7;
    }
}
