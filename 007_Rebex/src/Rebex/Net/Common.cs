/*
 * Turns a file mask into an anchored regular expression. The mask is first escaped so every
 * character is literal, then the escaped wildcards are restored: '*' matches any run of characters
 * and '?' matches exactly one.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using Activator = Rebex.Activator;
using Rebex.Net.Mime;

namespace Rebex.Net
{
  internal class Common
  {
    internal static readonly char[] WindowsDirectorySeparators = new char[] { '/', '\\' };
    internal static readonly char[] Wildcards = new char[] { '*', '?' };

    internal static Regex MaskToRegex(string pattern, bool caseSensitive)
    {
      RegexOptions regexOptions;
      if (caseSensitive)
        regexOptions = System.Text.RegularExpressions.RegexOptions.None;
      else
        regexOptions = System.Text.RegularExpressions.RegexOptions.IgnoreCase;

      // Example: the mask "a?.*" escapes to "a\?\.\*" and becomes "^a.\..*$". The anchors make the
      // whole name match, not just a part of it.
      pattern = Regex.Escape(pattern);
      pattern = pattern.Replace("\\*", ".*").Replace("\\?", ".");
      return new Regex("^" + pattern + "$", regexOptions);
    }
  }
}
