namespace Rebex.Security.Cryptography.Internal;

/// <summary>
/// Helper methods for <see cref="Argon2Type"/>.
/// </summary>
internal static class Argon2TypeExtensions
{
    /// <summary>
    /// Converts the public Argon2 type to the internal variant identifier.
    /// </summary>
    public static Argon2Variant GetArgon2Id(this Argon2Type argon2Type)
    {
        // This cast relies on Argon2Type and Argon2Variant having the same numeric values.
        return (Argon2Variant)argon2Type;
    }

    /// <summary>
    /// Determines whether the value is one of the defined Argon2 types.
    /// </summary>
    public static bool IsValid(this Argon2Type argon2Type)
    {
        // Casting to uint turns negative values into large ones, so a single comparison covers 0
        // to 2.
        return (uint)argon2Type <= 2u;
    }
}
