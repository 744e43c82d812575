/*
 * Small string helpers for adding a trailing character and changing the case of the first
 * character.
 */
using System;

namespace przdo;

public static class StringExtensions
{
    public static string EnsureEndsWith(this string value, char suffix)
    {
        value = value.EndsWith(suffix) ? value : $"{value}{suffix}";

        return value;
    }

    public static string ToUpperFirst(this string value)
    {
        ArgumentNullException.ThrowIfNull(value);

        // Empty or already-uppercase-first strings return unchanged; otherwise only the first char
        // changes, using invariant casing.
        return value.Length == 0 || char.IsUpper(value[0]) ? value : $"{char.ToUpperInvariant(value[0])}{value[1..]}";
    }

    public static string ToLowerFirst(this string value)
    {
        ArgumentNullException.ThrowIfNull(value);

        return value.Length == 0 || char.IsLower(value[0]) ? value : $"{char.ToLowerInvariant(value[0])}{value[1..]}";
    }
}
