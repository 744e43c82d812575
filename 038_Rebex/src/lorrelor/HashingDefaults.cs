/*
 * Holds one hashing algorithm identifier as a compile-time constant, written as a cast number.
 */
using Rebex.Security.Cryptography;

namespace lorrelor
{
    internal static class HashingDefaults
    {
        public const HashingAlgorithmId DefaultAlgorithm = (HashingAlgorithmId)9;
    }
}
