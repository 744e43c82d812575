using System;
using System.IO;
using System.Text.RegularExpressions;
using Rebex;

namespace wWGvS {

    // SFTP helpers
    internal sealed class PathHelper {

        private PathHelper() {
        }

        // Translates simple LS wildcard into Regular expression
        public static Regex WildcardToRegex(string pattern, bool caseSensitive) {
            RegexOptions options;
            if (caseSensitive)
                options = RegexOptions.None;
            else
                options = RegexOptions.IgnoreCase;

            // translate Ls wildcard format to Regex
            pattern = Regex.Escape(pattern);
            // Escape turns * and ? into \* and \?, so "*.txt" becomes ^.*\.txt$. The anchors
            // require the whole name to match.
            pattern = pattern.Replace("\\*", ".*").Replace("\\?", ".");
            return new Regex("^" + pattern + "$", options);
        }

        public static readonly char[] WindowsDirectorySeparators = new [] { '/', '\\' };

        public static readonly char[] Wildcards = new []{ '*', '?' };

        // Removes trailing separators from path, and replaces "" with the directory separator
        public static string TrimTrailingSeparators(string path) {
            // remove trailing separators
            path = path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            // "dir//" gives "dir". An empty path, or one made only of separators, gives a single
            // platform separator.
            if ((path.Length == 0))
                path = Path.DirectorySeparatorChar.ToString();
            return path;
        }

    }
}
