/*
 * Symmetric algorithm identifier made by casting the integer 7 to the library's enum.
 */
using Rebex.Security.Cryptography;

namespace xaaom;

internal static class hwruy
{
    public const SymmetricKeyAlgorithmId xooyb = (SymmetricKeyAlgorithmId)7;
}
