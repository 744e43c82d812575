using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace ntxuo
{
  /// <summary>
  /// String class to help us parse some terminal info.
  /// </summary>
  internal static class PromptParser
  {
    /// <summary>
    /// Regex matching a shell prompt with the current working directory in the VAR group.
    /// </summary>
    private static readonly Regex promptRegex;

    static PromptParser()
    {
      // There are two prompt shapes, "user@host:dir$" and "user@host dir$". The VAR group captures
      // the directory part, which is ended by $, # or > and an optional space.
      List<string> patterns = new List<string>
      {
        @"[^@]+@[^:]+:(?<VAR>.*)[$#>] ?",
        @"[^@]+@[^ ]+\ (?<VAR>.*)[$#>] ?",
      };
      promptRegex = new Regex(CombinePatterns(patterns));
    }

    /// <summary>
    /// Converts list of regexes to one regex.
    /// </summary>
    /// <param name="patterns">input list of regexes.</param>
    /// <returns>String respresentation of desired regex.</returns>
    private static string CombinePatterns(List<string> patterns)
    {
      StringBuilder sb = new StringBuilder();

      for (int i = 0; i < patterns.Count; i++)
      {
        if (i > 0)
        {
          sb.Append('|');
        }
        sb.Append(string.Format("({0})", patterns[i]));
      }
      // The combined pattern is wrapped as ((a)|(b))$, so the prompt must sit at the end of the
      // input.
      return string.Format("({0})$", sb.ToString());
    }

    /// <summary>
    /// Converts the prompt sequence, which is used by the location check,
    /// to the corresponding pattern.
    /// </summary>
    /// <param name="prompt">Conversion from input string</param>
    /// <returns>Output string</returns>
    public static string ToLocationPattern(string prompt)
    {
      // Example: "user@host:~/src$ " gives VAR "~/src", and the result is "regex:user@host:.*\$\
      // ", so any directory matches. Input without a known prompt shape becomes "string:" followed
      // by the raw text.
      Match match = PromptParser.promptRegex.Match(prompt);
      if (match.Success)
      {
        var group = match.Groups["VAR"];
        if (group.Success)
        {
          string prefix = prompt.Substring(0, group.Index);
          string suffix = prompt.Substring(group.Index + group.Length);
          return string.Format("regex:{0}.*{1}", Regex.Escape(prefix), Regex.Escape(suffix));
        }
      }
      return "string:" + prompt;
    }
  }
}
