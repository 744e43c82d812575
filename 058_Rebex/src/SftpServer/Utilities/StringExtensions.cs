/*
 * Small string helpers: one appends a character only when it is not already last, and one
 * upper-cases the first character using invariant culture.
 */
using System;


namespace SftpServer.Utilities
{
    public static class StringExtensions
    {
        public static string EnsureEndsWith(this string value, char suffix) => value.EndsWith(suffix) ? value : string.Concat(value, suffix.ToString());

        public static string Capitalize(this string value)
        {
            ArgumentNullException.ThrowIfNull(value, nameof(value));

            if (value.Length == 0)
            {
                return value;
            }

            // If the first character is already upper-case, the same instance is returned. For
            // example, "abc" becomes "Abc", while "Abc" is unchanged.
            if (char.IsUpper(value[0]))
            {
                return value;
            }

            return char.ToUpperInvariant(value[0]).ToString() + value.Substring(1, value.Length - 1);
        }
    }
}
