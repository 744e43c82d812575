/*
 * String case helpers that use the invariant culture. They change only the leading character, or
 * the leading run of capitals in ToCamelCase, and return the input unchanged when no change
 * applies.
 */
namespace zalbenor;

public static partial class TextExtensions
{
    /// <summary>
    /// For example, "a" becomes "a/" and "a/" is returned unchanged.
    /// </summary>
    public static string EnsureEndsWith(this string s, char suffix) => s.EndsWith(suffix) ? s : s + suffix;

    public static string ToUpperFirst(this string s)
    {
        System.ArgumentNullException.ThrowIfNull(s, "s");
        if (s.Length == 0)
        {
            return s;
        }
        if (char.IsUpper(s[0]))
        {
            return s;
        }
        // A non-letter first character maps to itself, giving an equal copy of the string.
        char first = char.ToUpperInvariant(s[0]);
        return first + s.Substring(1);
    }

    public static string ToLowerFirst(this string s)
    {
        System.ArgumentNullException.ThrowIfNull(s, "s");
        if (s.Length == 0)
        {
            return s;
        }
        if (char.IsLower(s[0]))
        {
            return s;
        }
        char first = char.ToLowerInvariant(s[0]);
        return first + s.Substring(1);
    }

    /// <summary>
    /// Lowercases the leading capitals but keeps the last one when it starts the next word. For
    /// example, "HTTPServer" becomes "httpServer", "Name" becomes "name", "ID" becomes "id", and
    /// "IDs" becomes "iDs". Input that does not start with a capital is returned as is.
    /// </summary>
    public static string ToCamelCase(this string s)
    {
        System.ArgumentNullException.ThrowIfNull(s, "s");
        if (s.Length == 0 || !char.IsUpper(s[0]))
        {
            return s;
        }
        int upperCount = 1;
        while (upperCount < s.Length && char.IsUpper(s[upperCount]))
        {
            upperCount += 1;
        }
        if (upperCount == s.Length)
        {
            return s.ToLowerInvariant();
        }
        // For example, in "HTTPServer" the count is 5 ('S' included), and the 'e' after it drops
        // the count to 4.
        if (upperCount < s.Length && upperCount > 1 && char.IsLower(s[upperCount]))
        {
            upperCount -= 1;
        }
        return s.Substring(0, upperCount).ToLowerInvariant() + s.Substring(upperCount);
    }
}
