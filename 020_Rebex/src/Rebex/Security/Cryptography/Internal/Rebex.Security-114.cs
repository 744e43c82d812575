/*
 * Small helpers: a mapping and range check for Argon2 type values, and a thin PBKDF2 wrapper over
 * Rfc2898DeriveBytes.Pbkdf2.
 */
namespace Rebex.Security.Cryptography.Internal
{
    internal static class Argon2TypeExtensions
    {
        public static Argon2Variant ToVariant(this Rebex.Security.Cryptography.Argon2Type type)
        {
            // A plain numeric cast, so it depends on Argon2Type and Argon2Variant having matching
            // underlying values.
            return (Argon2Variant)type;
        }

        /// <summary>
        /// Determines whether the value is one of the three known Argon2 types.
        /// </summary>
        public static bool IsSupported(this Rebex.Security.Cryptography.Argon2Type type)
        {
            // The unsigned cast turns negative values into large ones, so only 0, 1 and 2 pass;
            // for example, -1 becomes 4294967295 and fails.
            return (uint)type <= 2u;
        }
    }

    internal static class Pbkdf2Helper
    {
        public static byte[] DeriveBytes(byte[] password, byte[] salt, int iterations, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, int outputLength)
        {
            // The enum member's name from ToString becomes the HashAlgorithmName, so it must be a
            // name that Pbkdf2 recognizes.
            return System.Security.Cryptography.Rfc2898DeriveBytes.Pbkdf2(password, salt, iterations, new System.Security.Cryptography.HashAlgorithmName(hashAlgorithm.ToString()), outputLength);
        }
    }
}
