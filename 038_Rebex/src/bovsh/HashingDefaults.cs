/*
 * Holds the default hash algorithm as a constant, cast from the raw value 9.
 */
using Rebex.Security.Cryptography;

namespace bovsh
{
	internal static class HashingDefaults
	{
		public const HashingAlgorithmId DefaultHashAlgorithm = (HashingAlgorithmId)9;
	}
}
