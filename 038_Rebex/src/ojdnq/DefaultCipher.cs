/*
 * Holds the default symmetric algorithm id as a const, so it can serve as a default parameter
 * value.
 */
using Rebex.Security.Cryptography;
namespace ojdnq;
internal static class DefaultCipher
{
	public const SymmetricKeyAlgorithmId Algorithm = (SymmetricKeyAlgorithmId)7;
}
