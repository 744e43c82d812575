/*
 * Small string adjustments: adding a trailing character when it is missing, and changing the case
 * of only the first character using invariant culture.
 */
using System;

namespace uvvnq;

/// <summary>
/// Useful .NET String methods
/// </summary>
public static class StringExtensions
{
    /// <summary>
    /// "path" with '/' becomes "path/", while "path/" is returned unchanged.
    /// </summary>
    public static string EnsureEndsWith(this string value, char suffix) => value.EndsWith(suffix) ? value : value + suffix;

    public static string FirstCharToUpper(this string value)
    {
        ArgumentNullException.ThrowIfNull(value);

        if (value.Length == 0) return value;

        // Only a string that already starts with an uppercase letter is returned as is. "abc"
        // becomes "Abc".
        return char.IsUpper(value[0]) ? value : char.ToUpperInvariant(value[0]) + value[1..];
    }

    public static string FirstCharToLower(this string value)
    {
        ArgumentNullException.ThrowIfNull(value);

        if (value.Length == 0) return value;

        return char.IsLower(value[0]) ? value : char.ToLowerInvariant(value[0]) + value[1..];
    }
}
