/*
 * Hashing algorithm identifier made by casting the integer 9 to the library's enum.
 */
using Rebex.Security.Cryptography;

namespace xaaom;

internal static class ptcrn
{
    public const HashingAlgorithmId cngap = (HashingAlgorithmId)9;
}
