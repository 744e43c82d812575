/*
 * Exposes the algorithm id value 9, made by casting, under the name Extended.
 */
namespace huxpi;
internal static class AsymmetricAlgorithmIds
{
public const Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId Extended = (Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)9;
}
