/*
 * Fixes Blake2b as the default hashing algorithm identifier.
 */
using Rebex.Security.Cryptography;

namespace gnyis
{
    internal static class HashDefaults
    {
        public const HashingAlgorithmId DefaultAlgorithm = HashingAlgorithmId.Blake2b;
    }
}
