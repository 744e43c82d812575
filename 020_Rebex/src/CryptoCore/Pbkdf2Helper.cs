/*
 * Derives key bytes with PBKDF2 by handing every argument to .NET's Rfc2898DeriveBytes.Pbkdf2,
 * naming the hash by the enum value's text.
 */
using System.Security.Cryptography;

namespace CryptoCore
{
    internal static class Pbkdf2Helper
    {
        public static byte[] DeriveBytes(byte[] password, byte[] salt, int iterations, Rebex.Security.Cryptography.HashingAlgorithmId hashingAlgorithmId, int outputLength)
        {
            return Rfc2898DeriveBytes.Pbkdf2(password, salt, iterations, new HashAlgorithmName(hashingAlgorithmId.ToString()), outputLength);
        }
    }
}
