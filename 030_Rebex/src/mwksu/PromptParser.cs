/*
 * Turns a shell prompt into a pattern that still matches after the working location changes: a
 * static regex recognises user@host prompts, and whatever its VAR group captures is replaced by a
 * wildcard.
 */
namespace mwksu {
    using System;
    using System.Text.RegularExpressions;
    using System.Collections.Generic;
    using System.Text;


    internal static class PromptParser {
        private static readonly Regex promptPattern;



        static PromptParser() {
            // Both alternatives capture the location in VAR; JoinAlternatives groups each one,
            // joins them with '|' and anchors the whole at the end of input.
            PromptParser.promptPattern = new Regex(JoinAlternatives(new List<string>{"[^@]+@[^:]+:(?<VAR>.*)[$#>] ?",
                                                          "[^@]+@[^ ]+\\ (?<VAR>.*)[$#>] ?"}));
        }
        
        

        private static string JoinAlternatives(List<string> patterns) {
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < patterns.Count; i++) {
				if (i > 0) {
					sb.Append('|');
				}
				sb.Append(String.Format("({0})", patterns[i]));
			}
			return String.Format("({0})$", sb.ToString());
		}



        public static string ToLocationPattern(string prompt) {
            var match = PromptParser.promptPattern.Match(prompt);
            var group = match.Groups["VAR"];

            
            if (match.Success) {
                if (group.Success) {
                    // For "user@host:~/dir$ " VAR is "~/dir", giving regex: with escaped
                    // "user@host:", then ".*", then escaped "$ "; any prompt that fails to match
                    // becomes a literal string: pattern.
                    string prefix = prompt.Substring(0, group.Index);
                    string suffix = prompt.Substring(group.Index + group.Length);
                    return String.Format("regex:{0}.*{1}", Regex.Escape(prefix), Regex.Escape(suffix));
                }
            }
            return "string:" + prompt;
        }
    }
}
