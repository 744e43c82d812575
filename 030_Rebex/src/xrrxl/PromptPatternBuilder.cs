/*
 * Turns a shell prompt into a pattern string. A regex is built once from the alternative prompt
 * shapes and matched against the prompt. When its VAR group matches, the text before and after
 * that group is regex-escaped and joined around a wildcard behind "regex:". Otherwise the whole
 * prompt is returned behind "string:".
 */
using System;

namespace xrrxl
{
	/// <summary>
	/// Builds a match pattern from a shell prompt.
	/// </summary>
	static class PromptPatternBuilder
	{
		static readonly System.Text.RegularExpressions.Regex promptRegex;

		static PromptPatternBuilder()
		{
			var patterns = new System.Collections.Generic.List<string>
			{
				// Unix / Linux / BSD,
				@"[^@]+@[^:]+:(?'VAR'.*)[$#>] ?",
				// IBM i
				@"[^@]+@[^ ]+\ (?'VAR'.*)[$#>] ?",
			};

			promptRegex = new System.Text.RegularExpressions.Regex(CombinePatterns(patterns));
		}

		static string CombinePatterns(System.Collections.Generic.List<string> patterns)
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			// Each alternative is passed to zodxn.uumcj together with its own group format, and
			// the results are joined with '|'.
			for (int i = 0; i < patterns.Count; i++)
			{
				if (i > 0) builder.Append('|');
				builder.Append(zodxn.uumcj(@"({0})", patterns[i]));
			}
			return zodxn.uumcj(@"({0})$", builder.ToString());
		}

		public static string GetPromptPattern(string prompt)
		{
			var match = promptRegex.Match(prompt);
			if (match.Success)
			{
				var group = match.Groups["VAR"];
				if (group.Success)
				{
					// The simple pattern exists.
					var prefix = prompt.Substring(0, group.Index);
					// Example: for "user@host:~/dir$ " VAR captures "~/dir", so the prefix is
					// "user@host:" and the suffix is "$ ".
					var suffix = prompt.Substring(group.Index + group.Length);
					return zodxn.uumcj(@"regex:{0}.*{1}", System.Text.RegularExpressions.Regex.Escape(prefix), System.Text.RegularExpressions.Regex.Escape(suffix));
				}
			}

			return @"string:" + prompt;
		}
	}
}
