/*
 * Exposes HashingAlgorithmId value 9 as a named constant, which the compiler inlines at each use.
 */
using Rebex.Security.Cryptography;

namespace egurq;

internal static class twolx
{
	public const HashingAlgorithmId quaug = (HashingAlgorithmId)9;
}
