/*
 * Extension methods that convert an Argon2Type to the core enum and check that it names one of the
 * three supported variants.
 */
namespace Rebex.Security.Cryptography
{
    using Rebex.Security.Cryptography.Hashing.Argon2;

    internal static class Argon2TypeExtensions
    {
        public static Argon2CoreType ToArgon2CoreType(this Argon2Type argon2Type)
        {
            // The cast keeps the underlying numeric value, not the member name.
            return (Argon2CoreType)argon2Type;
        }

        public static bool IsValidArgon2Type(this Argon2Type argon2Type)
        {
            return argon2Type == Argon2Type.Argon2d
               || argon2Type == Argon2Type.Argon2i
               || argon2Type == Argon2Type.Argon2id;
        }
    }
}
