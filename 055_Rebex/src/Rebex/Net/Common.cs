/*
 * Holds the path-separator and wildcard character sets and turns a file mask with * and ? into an
 * anchored regular expression.
 */
using System;
using System.Text.RegularExpressions;

namespace Rebex.Net
{
	/// <summary>
	/// Shared constants and helpers.
	/// </summary>
	internal sealed class Common
	{
		private Common() { }

		internal static readonly char[] WindowsDirectorySeparators = new char[] { '/', '\\' };
		internal static readonly char[] Wildcards = new char[] { '*', '?' };

		internal static Regex MaskToRegex(string pattern, bool caseSensitive)
		{
			RegexOptions options;
			if (caseSensitive)
			{
				options = RegexOptions.None;
			}
			else
			{
				options = RegexOptions.IgnoreCase;
			}
			pattern = Regex.Escape(pattern);
			// Regex.Escape has turned * into \* and ? into \?, so only those become .* and a dot.
			// For example, "*.txt" ends up as ^.*\.txt$.
			pattern = pattern.Replace(@"\*", ".*").Replace(@"\?", ".");
			return new Regex("^" + pattern + "$", options);
		}

	}


}
