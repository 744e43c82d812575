using Rebex.Security.Cryptography;

#nullable restore
#nullable disable
namespace kjkwg
{
    internal static class Argon2TypeExtensions
    {
        public static midqh ToInternalType(this Argon2Type value)
        {
            // The plain cast keeps the numeric value, so both enums must keep matching values.
            return (midqh)value;
        }

        public static bool IsKnownType(this Argon2Type value)
        {
            // A cast enum can hold any integer, so only these three values count as known.
            return value == Argon2Type.D || value == Argon2Type.I || value == Argon2Type.Id;
        }


    }
}
