using System;
using System.Text;

namespace Rebex.CmdParse;

static class StringExtensions
{
    public static string ToKebabCase(this string s)
    {
        if (s is null)
            throw new ArgumentNullException();

        // Edge cases
        if (s.Length <= 1)
            return s.ToLowerInvariant();

        // Reserve 5 extra positions for '-' characters inserted
        var kebab = new StringBuilder(s.Length + 5);

        void appendLower(char c)
            => kebab.Append(char.ToLowerInvariant(c));

        // First character never gets '-'
        appendLower(s[0]);

        for (var i = 1; i < s.Length; i++)
        {
            // Example: "HTTPServer" gives "http-server" and "FileName" gives "file-name"; a run of
            // capitals stays together.
            if (char.IsUpper(s[i]))
            {
                // If next character is not upper but lower then add '-'
                var followedByLowercase = (i + 1 != s.Length) && char.IsLower(s[i + 1]);

                // There are two cases when character should be preceded by '-':
                // 1) First character in group of uppercases: ...lower-Upper...
                // 2) Last character in group of uppercases: ...UPPER-Lower...
                if (char.IsLower(s[i - 1]) || followedByLowercase)
                    kebab.Append('-');
            }

            // Every character is lowercased after the optional dash, including digits unchanged.
            appendLower(s[i]);
        }

        return kebab.ToString();
    }
}
