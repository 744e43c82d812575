/*
 * Maps Argon2Type values to the cpavs type by a plain cast, and reports which Argon2Type values
 * count as supported.
 */
namespace ioqcn {
    using System.Diagnostics.CodeAnalysis;

    using Rebex.Security.Cryptography;

    internal static class Argon2TypeExtensions {
        [ExcludeFromCodeCoverage]
        [SuppressMessage("Style", "IDE0060")]
        public static cpavs ToVariant(this Argon2Type value) {
            return (cpavs)value;
        }
        [ExcludeFromCodeCoverage]
        [SuppressMessage("Style", "IDE0060")]
        public static bool IsSupported(this Argon2Type value) {
            switch (value) {
                case Argon2Type.Id:
                case Argon2Type.D:
                case Argon2Type.I:
                    return true;
            }

            return false;
        }
    }
}
