/*
 * Supplies fixed product details for the assembly and parses a command-line string into arguments,
 * options, an ordered token list and an optional redirection. CommandLine does all its parsing in
 * the constructor. A single pass over the characters drives a ParserState machine that resolves
 * quotes and backslash escapes and fills the lists. A second pass then rewrites arguments by
 * replacing $name references with values from the supplied environment. After construction the
 * object is only read, through its properties and GetOptionValue.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace aymjo
{
    internal static class AssemblyProductInfo
    {
        /// <summary>
        /// Each call builds a new kilvs from constant arguments; nothing is read at run time.
        /// </summary>
        public static kilvs GetProductInfo()
        {
            return new kilvs((gzzli)4, "FileServer", 8816, "7.0.8816", ".NET Framework 4.6-4.8", (knejg)2);
        }
    }
}
namespace aymjo
{
    internal class CommandLine
    {
        public string Input
        {
            get
            {
                return this.input;
            }
        }

        public List<string> Arguments
        {
            get
            {
                return this.arguments;
            }
        }

        public List<string> Options
        {
            get
            {
                return this.options;
            }
        }

        /// <summary>
        /// Holds arguments and options in the order they were found. The later environment
        /// expansion rewrites only Arguments, so tokens keep the unexpanded text, including any
        /// argument that expansion removes.
        /// </summary>
        public List<string> Tokens
        {
            get
            {
                return this.tokens;
            }
        }

        /// <summary>
        /// Holds the text from the first unquoted '&gt;' or '|' to the end of input, including that
        /// character. For example, "ls &gt; out.txt" gives "&gt; out.txt". It stays null when no
        /// such character appears.
        /// </summary>
        public string Redirection
        {
            get
            {
                return this.redirection;
            }
        }

        /// <summary>
        /// Only options that equal the key or continue with '=' match. Long option "--port=21" is
        /// stored as "port=21", so key "port" returns "21", and a bare "--port" returns "". An
        /// option such as "portx" is skipped, and null means no match. Short options are single
        /// characters, so they only ever yield "".
        /// </summary>
        public string GetOptionValue(string key)
        {
            if (key == null)
            {
                return null;
            }
            foreach (string text in this.options)
            {
                if (text.StartsWith(key))
                {
                    if (text.Length == key.Length)
                    {
                        return "";
                    }
                    if (text[key.Length] == '=')
                    {
                        return text.Substring(key.Length + 1);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Both adders also append to tokens, so tokens keeps the combined order of arguments and
        /// options.
        /// </summary>
        private void AddArgument(string value)
        {
            this.arguments.Add(value);
            this.tokens.Add(value);
        }

        private void AddOption(string value)
        {
            this.options.Add(value);
            this.tokens.Add(value);
        }

        /// <summary>
        /// A null string becomes a null StringBuilder, so the main constructor throws
        /// ArgumentNullException for it.
        /// </summary>
        public CommandLine(string input, Dictionary<string, string> environment, bool allowOptions) : this((input != null) ? new StringBuilder(input) : null, environment, allowOptions)
        {
        }

        public CommandLine(StringBuilder input, Dictionary<string, string> environment, bool allowOptions)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            if (environment == null)
            {
                throw new ArgumentNullException("environment");
            }
            this.input = input.ToString();
            this.arguments = new List<string>();
            this.options = new List<string>();
            this.tokens = new List<string>();
            CommandLine.ParserState state = CommandLine.ParserState.None;
            // quote is 0 outside quotes, 1 inside single quotes and 2 inside double quotes.
            // escaped is true for the one character after a backslash.
            int quote = 0;
            bool escaped = false;
            StringBuilder buffer = new StringBuilder();
            for (int index = 0; index < input.Length; index++)
            {
                char c = input[index];
                // Tab is read as a space, and every other control character is dropped.
                if (c < ' ')
                {
                    if (c != '\t')
                    {
                        continue;
                    }
                    c = ' ';
                }
                char kind = c;
                // An escaped character gets kind 'a', so it takes the ordinary-character branch
                // and loses any special meaning. This includes a second backslash.
                if (escaped)
                {
                    escaped = false;
                    kind = 'a';
                    if (c == '$' && environment != null && (state == CommandLine.ParserState.Argument || state == CommandLine.ParserState.None))
                    {
                        state = CommandLine.ParserState.Argument;
                        // The "$\a" marker lets the expansion pass recognise an escaped dollar: it
                        // strips the '\a' and leaves a literal '$'.
                        buffer.Append("$\a");
                        continue;
                    }
                }
                if (kind == '\\')
                {
                    escaped = true;
                }
                else if (kind == '"' || kind == '\'')
                {
                    // A quote opens an argument even when nothing is inside it. For example, `""
                    // x` yields an empty argument followed by "x".
                    if (state == CommandLine.ParserState.None)
                    {
                        state = CommandLine.ParserState.Argument;
                    }
                    int quoteKind = (c == '"') ? 2 : 1;
                    if (quote == 0)
                    {
                        quote = quoteKind;
                        if (state == CommandLine.ParserState.ShortOption)
                        {
                            state = CommandLine.ParserState.QuotedOption;
                        }
                    }
                    else if (quote != quoteKind)
                    {
                        buffer.Append(c);
                    }
                    else if (index + 1 < input.Length && input[index + 1] == c)
                    {
                        index++;
                        buffer.Append(c);
                    }
                    else
                    {
                        quote = 0;
                    }
                }
                else if (kind == '-' && allowOptions)
                {
                    if (state == CommandLine.ParserState.None)
                    {
                        if (index < input.Length - 1 && input[index + 1] == c)
                        {
                            state = CommandLine.ParserState.LongOption;
                            index++;
                        }
                        else
                        {
                            state = CommandLine.ParserState.ShortOption;
                        }
                    }
                    else
                    {
                        buffer.Append(c);
                    }
                }
                else if (kind == ' ' || kind == '>' || kind == '|')
                {
                    // Inside quotes, or after a redirection has started, separators are kept as
                    // text. This is why the whole rest of the line ends up in Redirection.
                    if (quote > 0)
                    {
                        buffer.Append(c);
                        continue;
                    }
                    if (state == CommandLine.ParserState.Redirection)
                    {
                        buffer.Append(c);
                        continue;
                    }
                    // The buffer is stored only for Argument and LongOption; text gathered in any
                    // other state is discarded when the buffer is cleared.
                    if (state == CommandLine.ParserState.Argument)
                    {
                        this.AddArgument(buffer.ToString());
                    }
                    else if (state == CommandLine.ParserState.LongOption)
                    {
                        this.AddOption(buffer.ToString());
                    }
                    buffer.Length = 0;
                    // '>' or '|' ends the current token and begins the redirection text, with the
                    // character kept as its first character.
                    if (c == '>' || c == '|')
                    {
                        state = CommandLine.ParserState.Redirection;
                        buffer.Append(c);
                        continue;
                    }
                    state = CommandLine.ParserState.None;
                }
                else
                {
                    if (state == CommandLine.ParserState.None)
                    {
                        state = CommandLine.ParserState.Argument;
                    }
                    // Each character after a single dash becomes its own option, so "-ab" yields
                    // options "a" and "b".
                    if (state == CommandLine.ParserState.ShortOption)
                    {
                        this.AddOption(c.ToString());
                    }
                    else
                    {
                        buffer.Append(c);
                    }
                }
            }
            // At end of input only a non-empty buffer is stored. A trailing empty quoted argument
            // is therefore not added, whereas one followed by a space is.
            if (buffer.Length > 0)
            {
                if (state == CommandLine.ParserState.Argument)
                {
                    this.AddArgument(buffer.ToString());
                }
                else if (state == CommandLine.ParserState.LongOption)
                {
                    this.AddOption(buffer.ToString());
                }
                else if (state == CommandLine.ParserState.Redirection)
                {
                    this.redirection = buffer.ToString();
                }
            }
            // Expansion ignores quoting, so a '$' inside quotes is expanded. Only a backslash
            // before the '$' keeps it literal.
            if (environment != null)
            {
                for (int i = 0; i < this.arguments.Count; i++)
                {
                    string text = this.arguments[i];
                    if (text.IndexOf('$') >= 0)
                    {
                        // Splitting on single spaces and rejoining with single spaces later
                        // restores the original spacing of quoted arguments.
                        string[] array = text.Split(new char[]
                        {
                            ' '
                        });
                        bool changed = false;
                        int j = 0;
                        while (j < array.Length)
                        {
                            string value = array[j];
                            // A piece shorter than two characters, such as a lone "$", cannot hold
                            // a name and is left as is.
                            if (value.Length >= 2)
                            {
                                for (int k = value.IndexOf('$'); k >= 0; k = value.IndexOf('$', k))
                                {
                                    int l;
                                    for (l = k + 1; l < value.Length; l++)
                                    {
                                        // The name runs while the yvbhm.ggirk result of each
                                        // character is a letter a-z, a digit, '_' or '?'. The
                                        // lookup key is the original substring, not the converted
                                        // one.
                                        char c3 = yvbhm.ggirk(value[l]);
                                        if (c3 < 'a' || c3 > 'z')
                                        {
                                            if (c3 < '0' || c3 > '9')
                                            {
                                                if (c3 != '_' && c3 != '?')
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    int nameLength = l - k - 1;
                                    if (nameLength > 0)
                                    {
                                        changed = true;
                                        string key = value.Substring(k + 1, nameLength);
                                        string replacement;
                                        // An unknown name expands to an empty string.
                                        if (!environment.TryGetValue(key, out replacement))
                                        {
                                            replacement = "";
                                        }
                                        value = value.Substring(0, k) + replacement + value.Substring(l);
                                        // Scanning resumes after the inserted value, so a '$'
                                        // inside a replacement is never expanded again.
                                        k += replacement.Length;
                                    }
                                    else
                                    {
                                        // A '$' with no name stays literal. When it carries the
                                        // '\a' escape marker, the marker is removed.
                                        k++;
                                        if (k < value.Length && value[k] == '\a')
                                        {
                                            value = value.Substring(0, k) + value.Substring(k + 1);
                                            changed = true;
                                        }
                                    }
                                }
                                array[j] = value;
                            }
                            j++;
                        }
                        if (changed)
                        {
                            // An argument that expands to exactly nothing, such as an unknown
                            // "$name" on its own, is removed. Stepping i back keeps the following
                            // argument from being skipped.
                            if (array.Length == 1 && array[0] == "")
                            {
                                this.arguments.RemoveAt(i);
                                i--;
                            }
                            else
                            {
                                this.arguments[i] = string.Join(" ", array);
                            }
                        }
                    }
                }
            }
        }

        private string input;

        private List<string> arguments;

        private List<string> options;

        private List<string> tokens;

        private string redirection;

        /// <summary>
        /// QuotedOption is entered when a quote follows a single dash. Neither QuotedOption nor
        /// ShortOption stores its buffer at a boundary.
        /// </summary>
        private enum ParserState
        {
            None,
            Argument,
            ShortOption,
            LongOption,
            QuotedOption,
            Redirection
        }
    }
}
