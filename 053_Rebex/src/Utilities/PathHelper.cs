using System;
using Microsoft.Win32.SafeHandles;

namespace Utilities
{
    /// <summary>
    /// Static helpers for wildcard masks and paths. One turns a mask into a regular expression
    /// anchored at both ends, and the other strips trailing separators. The private constructor
    /// prevents instances.
    /// </summary>
    internal sealed class PathHelper
    {

        private PathHelper()
        {
        }
        public static readonly char[] WindowsDirectorySeparators = new char[] { '/', '\\' };
        public static readonly char[] Wildcards = new char[] { '*', '?' };

        public static System.Text.RegularExpressions.Regex MaskToRegex(string mask, bool caseSensitive)
        {
            System.Text.RegularExpressions.RegexOptions options;
            if (caseSensitive)
            {
                options = System.Text.RegularExpressions.RegexOptions.None;
            }
            else
            {
                options = System.Text.RegularExpressions.RegexOptions.IgnoreCase;
            }
            mask = System.Text.RegularExpressions.Regex.Escape(mask);
            // Escape turns * and ? into \* and \?, which are then rewritten; for example, "*.tx?"
            // becomes ^.*\.tx.$, which matches "a.txt".
            mask = mask.Replace("\\*", ".*").Replace("\\?", ".");
            return new System.Text.RegularExpressions.Regex("^" + mask + "$", options);
        }

        public static string TrimTrailingSeparators(string path)
        {
            path = path.TrimEnd(System.IO.Path.DirectorySeparatorChar,
                System.IO.Path.AltDirectorySeparatorChar);
            // A path made only of separators, such as "//", or an empty path trims to empty and
            // becomes a single separator.
            if (path.Length == 0)
            {
                path = System.IO.Path.DirectorySeparatorChar.ToString();
            }
            return path;
        }
    }
}
