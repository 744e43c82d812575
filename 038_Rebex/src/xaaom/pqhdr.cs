/*
 * Signature format value made by casting the integer 3 to the library's enum.
 */
using Rebex.Security.Cryptography;

namespace xaaom;

internal static class pqhdr
{
    public const SignatureFormat hjlor = (SignatureFormat)3;
}
