/*
 * Escapes text for JSON output. A compiled regex finds runs of quote, backslash, slash, tab, CR,
 * LF, form-feed and backspace characters. The evaluator then rewrites each run one character at a
 * time through EscapeChar.
 */
namespace tuwfz
{
	using System;
	using System.Text.RegularExpressions;

	internal static class JsonStringEscaper
	{
		private static readonly System.Text.RegularExpressions.MatchEvaluator EscapeEvaluator = new System.Text.RegularExpressions.MatchEvaluator(EscapeMatch);
		private static readonly System.Text.RegularExpressions.Regex EscapeRegex = new System.Text.RegularExpressions.Regex("([\"\\\\\\t\\r\\n\\f\\b/])+",
				System.Text.RegularExpressions.RegexOptions.Compiled |
				System.Text.RegularExpressions.RegexOptions.Singleline |
				System.Text.RegularExpressions.RegexOptions.CultureInvariant);

		public static string EscapeJson(this string text)
		{
			// Null and empty input come back unchanged, so a null string stays null rather than
			// becoming empty.
			if (System.String.IsNullOrEmpty(text))
			{
				return text;
			}

			return GetEscapeRegex().Replace(text, EscapeEvaluator);
		}

		private static string EscapeMatch(System.Text.RegularExpressions.Match match)
		{
			string result = System.String.Empty;
			string value = match.Value;

			for (int i = 0; i < value.Length; i++)
			{
				char ch = value[i];
				result += EscapeChar(ch);
			}

			return result;
		}

		private static string EscapeChar(char ch)
		{
			switch (ch)
			{
				case '\t': return @"\t";
				case '\r': return @"\r";
				case '\n': return @"\n";
				case '\f': return @"\f";
				case '\b': return @"\b";
				// Only the quote, backslash and slash reach this branch, and each gets a backslash
				// prefix; for example a/b becomes a\/b.
				default: return @"\" + ch.ToString();
			}
		}

		private static System.Text.RegularExpressions.Regex GetEscapeRegex()
		{
			return EscapeRegex;
		}
	}
}
