/*
 * Normalises slash-separated paths. TrimSeparators removes whitespace and '/' from both ends, and
 * Combine joins the non-empty trimmed fragments, each prefixed with '/'. For example, Combine("
 * a/", "", "/b/c/") gives "/a/b/c".
 */
namespace zalbenor;

public static class PathHelper
{
    private static bool IsTrimmed(char ch) => char.IsWhiteSpace(ch) || ch == '/';

    /// <summary>
    /// Only the ends are trimmed; inner separators stay, so "//a//b//" becomes "a//b". A null path
    /// throws NullReferenceException at the Length check.
    /// </summary>
    public static string TrimSeparators(string path)
    {
        if (path.Length == 0)
        {
            return path;
        }
        int start = 0;
        int end = path.Length - 1;
        while (start < path.Length && IsTrimmed(path[start]))
        {
            start = start + 1;
        }
        // The whole string was whitespace or slashes.
        if (start == path.Length)
        {
            return "";
        }
        while (end >= start && IsTrimmed(path[end]))
        {
            end = end - 1;
        }
        // Nothing was trimmed, so the original instance is returned without allocating.
        if (end - start + 1 == path.Length)
        {
            return path;
        }
        return path.Substring(start, end + 1 - start);
    }

    public static string Combine(params string[] fragments)
    {
        System.ArgumentNullException.ThrowIfNull(fragments, "fragments");
        System.Text.StringBuilder result = new System.Text.StringBuilder();
        foreach (string fragment in fragments)
        {
            // A null fragment throws here, inside TrimSeparators.
            string trimmed = TrimSeparators(fragment);
            if (trimmed.Length == 0)
            {
                continue;
            }
            result.Append('/');
            result.Append(trimmed);
        }
        // With no fragments, or only empty ones, the result is the root "/".
        return result.Length == 0 ? "/" : result.ToString();
    }
}
