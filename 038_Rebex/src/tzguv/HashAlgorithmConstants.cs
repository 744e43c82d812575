/*
 * Holds one HashingAlgorithmId value that is created by an integer cast rather than taken from a
 * named member of that enum.
 */
namespace tzguv;

using Rebex.Security.Cryptography;

internal static class HashAlgorithmConstants
{
    // -------------------------------------------------------------------------
    // Constants: Hashes
    // -------------------------------------------------------------------------

    public const HashingAlgorithmId CustomHashAlgorithm = (HashingAlgorithmId)9;
}
