/*
 * Fixes AES as the default symmetric algorithm, as a compile-time constant.
 */
namespace gnyis;
using Rebex.Security.Cryptography;
internal static class SymmetricDefaults {
    public const SymmetricKeyAlgorithmId DefaultAlgorithm = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.AES;
}
