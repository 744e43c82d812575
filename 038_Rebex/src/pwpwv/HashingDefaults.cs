/*
 * Holds a compile-time constant that selects SHA-512 as the default hashing algorithm.
 */
using Rebex.Security.Cryptography;


namespace pwpwv
{
    internal static class HashingDefaults
    {
        public const HashingAlgorithmId DefaultAlgorithm = HashingAlgorithmId.SHA512;
    }
}
