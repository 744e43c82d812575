/*
 * Provides a constant of the hashing library's id type, built by casting 0x9.
 */
using Rebex.Security.Cryptography;
namespace tvxml
{
    internal static class HashingAlgorithmIds
    {
        public const HashingAlgorithmId Extended = (HashingAlgorithmId)0x9;
    }
}
