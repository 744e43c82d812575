/*
 * Gives names to AsymmetricKeyAlgorithmId values 9 and 10 by casting integers. The public enum's
 * highest named member is MLDsa = 8, so these values have no public name.
 */
using swhhl;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;

namespace swhhl
{
    internal static class ExtendedAsymmetricKeyAlgorithmIds
    {
        public const Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId Id9 = (Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)9;
        public const Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId Id10 = (Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)10;
    }
}
