/*
 * Default symmetric algorithm, given as the enum value 7 cast to SymmetricKeyAlgorithmId.
 */
namespace xmsdr
{
    internal static class SymmetricAlgorithmDefaults
    {
        public const Rebex.Security.Cryptography.SymmetricKeyAlgorithmId DefaultAlgorithm = (Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)7;
    }
}
