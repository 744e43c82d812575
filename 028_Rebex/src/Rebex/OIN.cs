/*
 * Splits one command line into arguments, options and a redirection tail in a single pass driven
 * by a small state machine, then expands $NAME references in the arguments from the given
 * environment. Backslash makes the next character literal, single or double quotes group text, a
 * leading "-" or "--" starts short or long options when parseOptions is set, and an unquoted
 * space, '>' or '|' ends the current token. The results are read through L, O, D, C and J, and B
 * looks up an option's value.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace Rebex
{
    internal class OIN
    {
        private string input;
        private List<string> arguments;
        private List<string> options;
        /// <summary>
        /// Holds arguments and options together in the order they were found, filled only by
        /// AddArgument and AddOption.
        /// </summary>
        private List<string> tokens;
        /// <summary>
        /// Text from the first unquoted '&gt;' or '|' to the end of the input, that character
        /// included.
        /// </summary>
        private string redirection;

        public OIN(string input, Dictionary<string, string> environment, bool parseOptions) : this(input != null ? new StringBuilder(input) : null, environment, parseOptions)
        {
        }

        public OIN(StringBuilder input, Dictionary<string, string> environment, bool parseOptions)
        {
            // The string overload passes null through, so both constructors reject a null input
            // here.
            if (input == null) {
                throw new ArgumentNullException("input");
            }
            if (environment == null) {
                throw new ArgumentNullException("environment");
            }
            this.input = input.ToString();
            arguments = new List<string>();
            options = new List<string>();
            tokens = new List<string>();

            ParseState state = ParseState.None;
            // 0 means outside quotes, 1 inside single quotes, 2 inside double quotes.
            int quote = 0;
            bool escaped = false;
            StringBuilder token = new StringBuilder();

            for (int index = 0; index < input.Length; index++) {
                char c = input[index];
                // Control characters other than tab are dropped; a tab counts as a space.
                if (c < ' ') {
                    if (c != '\t') {
                        continue;
                    }
                    c = ' ';
                }

                char kind = c;
                // An escaped character is given the kind 'a' so it falls through to be appended as
                // plain text; "a\ b" yields one argument "a b", and "\\" yields one backslash.
                if (escaped) {
                    escaped = false;
                    kind = 'a';
                }

                if (kind == '\\') {
                    escaped = true;
                    continue;
                }

                // The other quote kind inside quotes is literal, and a doubled matching quote
                // gives one quote character: 'it''s' yields it's.
                if (kind == '"' || kind == '\'') {
                    if (state == ParseState.None) {
                        state = ParseState.Argument;
                    }
                    int quoteKind = (c == '"') ? 2 : 1;
                    if (quote == 0) {
                        quote = quoteKind;
                        if (state == ParseState.ShortOptions) {
                            state = ParseState.QuotedOption;
                        }
                    } else if (quote != quoteKind) {
                        token.Append(c);
                    } else if (index + 1 < input.Length && input[index + 1] == c) {
                        index++;
                        token.Append(c);
                    } else {
                        quote = 0;
                    }
                    continue;
                }

                // A dash is special only at the start of a token: "--" begins a long option and a
                // single "-" begins short options; elsewhere it is appended as text.
                if (kind == '-' && parseOptions) {
                    if (state == ParseState.None) {
                        if (index < input.Length - 1 && input[index + 1] == c) {
                            state = ParseState.LongOption;
                            index++;
                        } else {
                            state = ParseState.ShortOptions;
                        }
                    } else {
                        token.Append(c);
                    }
                    continue;
                }

                // Inside quotes, or once a redirection has started, separators are kept, so the
                // redirection takes the rest of the line.
                if (kind == ' ' || kind == '>' || kind == '|') {
                    if (quote > 0 || state == ParseState.Redirection) {
                        token.Append(c);
                        continue;
                    }
                    // Short options are not flushed here because each letter was added as its own
                    // option when read.
                    if (state == ParseState.Argument) {
                        AddArgument(token.ToString());
                    } else if (state == ParseState.LongOption) {
                        AddOption(token.ToString());
                    }
                    token.Length = 0;
                    // For "ls > out.txt" this flushes "ls" and starts the redirection with '>',
                    // ending as "> out.txt".
                    if (c == '>' || c == '|') {
                        state = ParseState.Redirection;
                        token.Append(c);
                    } else {
                        state = ParseState.None;
                    }
                    continue;
                }

                if (state == ParseState.None) {
                    state = ParseState.Argument;
                }
                if (state == ParseState.ShortOptions) {
                    AddOption(c.ToString());
                } else {
                    token.Append(c);
                }
            }

            // A token that ends up empty is not flushed, so an empty quoted "" adds no argument.
            if (token.Length > 0) {
                if (state == ParseState.Argument) {
                    AddArgument(token.ToString());
                } else if (state == ParseState.LongOption) {
                    AddOption(token.ToString());
                } else if (state == ParseState.Redirection) {
                    redirection = token.ToString();
                }
            }

            if (environment != null) {
                for (int i = 0; i < arguments.Count; i++) {
                    string argument = arguments[i];
                    if (argument.IndexOf('$') < 0) {
                        continue;
                    }
                    // Arguments may hold spaces from quoting or escapes, so each space-separated
                    // word is expanded on its own.
                    string[] words = argument.Split(new char[] {
                        ' '
                    });
                    bool expanded = false;
                    for (int w = 0; w < words.Length; w++) {
                        string word = words[w];
                        // A word shorter than two characters cannot hold "$" plus a name, so a
                        // lone "$" stays as it is.
                        if (word.Length < 2) {
                            continue;
                        }
                        int position = 0;
                        while (true) {
                            position = word.IndexOf('$', position);
                            if (position < 0) {
                                break;
                            }
                            int end = position + 1;
                            while (end < word.Length) {
                                // The name continues while YD.GE of the character is a-z, 0-9, '?'
                                // or '_'; the lookup key is cut from the word itself, not from the
                                // mapped characters.
                                char ch = YD.GE(word[end]);
                                if ((ch < 'a' || ch > 'z') && (ch < '0' || ch > '9') && ch != '?' && ch != '_') {
                                    break;
                                }
                                end++;
                            }
                            int nameLength = end - position - 1;
                            if (nameLength > 0) {
                                expanded = true;
                                string name = word.Substring(position + 1, nameLength);
                                string value;
                                // An unknown name expands to the empty string.
                                if (!environment.TryGetValue(name, out value)) {
                                    value = "";
                                }
                                word = word.Substring(0, position) + value + word.Substring(end);
                                // The search resumes after the inserted value, so a "$" inside a
                                // value is not expanded again; if "dir" maps to "/tmp", "$dir/x"
                                // becomes "/tmp/x" and the search restarts at index 4.
                                position += value.Length;
                            } else {
                                // A "$" with no name after it is kept and skipped.
                                position++;
                            }
                        }
                        words[w] = word;
                    }
                    if (expanded) {
                        // An argument that was just a variable expanding to nothing is removed;
                        // i-- keeps the next argument from being skipped. Only O changes, and C
                        // keeps the unexpanded text.
                        if (words.Length == 1 && words[0] == "") {
                            arguments.RemoveAt(i);
                            i--;
                            continue;
                        }
                        arguments[i] = string.Join(" ", words);
                    }
                }
            }
        }

        public string L {
            get {
                return input;
            }
        }

        public List<string> O {
            get {
                return arguments;
            }
        }

        public List<string> D {
            get {
                return options;
            }
        }

        public List<string> C {
            get {
                return tokens;
            }
        }

        public string J {
            get {
                return redirection;
            }
        }

        /// <summary>
        /// Returns "" for an option equal to name, the text after '=' for "name=value" (name
        /// "color" on "color=auto" gives "auto"), and null when no option matches; a longer option
        /// such as "colors" is passed over.
        /// </summary>
        public string B(string name)
        {
            if (name == null) {
                return null;
            }
            foreach (string option in options) {
                if (option.StartsWith(name)) {
                    if (option.Length == name.Length) {
                        return "";
                    }
                    if (option[name.Length] == '=') {
                        return option.Substring(name.Length + 1);
                    }
                }
            }
            return null;
        }

        private void AddArgument(string value)
        {
            arguments.Add(value);
            tokens.Add(value);
        }

        private void AddOption(string value)
        {
            options.Add(value);
            tokens.Add(value);
        }

        private enum ParseState
        {
            None,
            Argument,
            ShortOptions,
            LongOption,
            /// <summary>
            /// Entered when a quote opens right after a single dash.
            /// </summary>
            QuotedOption,
            Redirection
        }
    }
}
