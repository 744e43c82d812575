/*
 * Normalizes slash-separated paths: TrimSeparators strips leading and trailing slashes and
 * whitespace, and Combine joins the trimmed parts into one rooted path with single slashes between
 * them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace przdo;

public static class PathHelper
{
    private static bool IsSeparator(char character) => char.IsWhiteSpace(character) || character == '/';

    public static string TrimSeparators(string path)
    {
        if (path.Length == 0) return path;

        int start = 0, end = path.Length - 1;

        while (start < path.Length && IsSeparator(path[start])) start++;

        if (start == path.Length) return "";

        while (end >= start && IsSeparator(path[end]))
            end--;

        if ((end - start + 1) == path.Length) return path;

        return path[start..(end + 1)];
    }

    public static string Combine(params string[] parts)
    {
        ArgumentNullException.ThrowIfNull(parts, nameof(parts));

        StringBuilder builder = new();

        for (int index = 0; index < parts.Length; index++)
        {
            string part = TrimSeparators(parts[index]);
            if (part.Length == 0) continue;

            builder.Append('/');
            builder.Append(part);
        }

        // Each kept part gets a leading slash, so Combine("/a/", "", "b ") gives "/a/b"; if every
        // part trims to empty the result is the root "/".
        return builder.Length == 0 ? "/" : builder.ToString();
    }
}
