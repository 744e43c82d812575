/*
 * Exposes the symmetric algorithm id value 7, made by casting, under the name Extended.
 */
namespace huxpi;
internal static class SymmetricAlgorithmIds
{
public const Rebex.Security.Cryptography.SymmetricKeyAlgorithmId Extended = (Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)7;
}
