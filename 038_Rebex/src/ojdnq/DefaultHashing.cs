/*
 * Holds the default hashing algorithm id as a const, so it can serve as a default parameter value.
 */
using Rebex.Security.Cryptography;
namespace ojdnq;
internal static class DefaultHashing
{
	public const HashingAlgorithmId Algorithm = (HashingAlgorithmId)9;
}
