/*
 * Turns one command line into ordered lists of arguments and options plus an optional output
 * redirection, all inside the constructor, so an instance only holds results once it is built. A
 * single pass over the characters drives a small state machine that tracks quoting, backslash
 * escapes and whether the current token is an argument, a run of short options, a long option or
 * the redirection tail. A second pass over the finished arguments replaces $NAME references with
 * values from the supplied dictionary, using argumentItems to update or drop the matching entries
 * in Items. GetOptionValue then looks up bare names or name=value entries in Options.
 */
using System;
using System.Collections.Generic;
using System.Text;

#pragma warning disable 1591

namespace jikdl
{
	/// <summary>
	/// Splits a shell-like command line into arguments, options and an output redirection,
	/// and expands environment variables in the arguments.
	/// </summary>
	internal class CommandLineParser
	{
        /// <summary>
        /// Raw text of the input, kept as given before any parsing.
        /// </summary>
        private string commandLine;
        public string CommandLine { get { return commandLine; } }

        private List<string> arguments;
        public List<string> Arguments { get { return arguments; } }

        private List<string> options;
        public List<string> Options { get { return options; } }

        /// <summary>
        /// Arguments and options interleaved in the order they appeared; the redirection is not
        /// included, and arguments that expand to nothing are removed from here too.
        /// </summary>
        private List<string> items;
        public List<string> Items { get { return items; } }

        // position in items of each entry of arguments
        private List<int> argumentItems;

        /// <summary>
        /// Starts with the '&gt;' or '|' that opened it and runs to the end of the line, spaces
        /// included, e.g. "a &gt; out.txt" gives "&gt; out.txt"; stays null if neither appears
        /// unquoted.
        /// </summary>
        private string redirection;
        public string Redirection { get { return redirection; } }

        /// <summary>
        /// None lies between tokens, ShortOptions follows a single '-', LongOption follows "--",
        /// and QuotedOption is entered when a quote opens inside a short-option run.
        /// </summary>
        private enum ParserState
        {
            None = 0,
            Argument = 1,
            ShortOptions = 2,
            LongOption = 3,
            QuotedOption = 4,
            Redirection = 5
        }

        /// <summary>
        /// Scans options in order and returns the first hit: "" for a bare name, the text after '='
        /// for name=value, and null if nothing matches or the name is null. With Options holding
        /// "out=x.txt", GetOptionValue("out") yields "x.txt".
        /// </summary>
        public string GetOptionValue(string optionName)
        {
            if (optionName == null)
            {
                return null;
            }
            for (var i = 0; i < options.Count; i++)
            {
                var option = options[i];
                // A prefix match alone is not enough: "verbose" starts with "v", but its next char
                // is 'e', not '=', so it is passed over when asking for "v".
                if (!option.StartsWith(optionName))
                {
                    continue;
                }
                if (option.Length == optionName.Length)
                { // if an option with the required name is specified, but no value, then the value will be set to an empty string
                    return "";
                }
                if (option[optionName.Length] == '=')
                {
                    return option.Substring(optionName.Length + 1);
                }
            }
            return null;
        }

        /// <summary>
        /// Records the index the argument takes in items, so the expansion pass can later rewrite
        /// or remove that same entry.
        /// </summary>
        private void AddArgument(String item)
        {
            arguments.Add(item);
            argumentItems.Add(items.Count);
            items.Add(item);
        }

        private void AddOption(String item)
        {
            options.Add(item);
            items.Add(item);
        }

        /// <summary>
        /// Wraps the string in a StringBuilder; a null string reaches the other constructor as null
        /// and is rejected there.
        /// </summary>
        public CommandLineParser(string input, Dictionary<string, string> environment, bool unixLike)
            : this(input == null ? null : new StringBuilder(input), environment, unixLike)
        {
        }

        public CommandLineParser(StringBuilder input, Dictionary<string, string> environment, bool unixLike)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            if (environment == null)
            {
                throw new ArgumentNullException("environment");
            }

            commandLine = input.ToString();
            arguments = new List<string>();
            options = new List<string>();
            items = new List<string>();
            argumentItems = new List<int>();

            ParserState state = ParserState.None;
            // 0 means outside quotes, 1 inside single quotes, 2 inside double quotes.
            int quote = 0;
            bool escape = false;
            var current = new StringBuilder();
            for (int i = 0; i < input.Length; ++i)
            {
                char c = input[i];
                // Control characters are dropped and a tab counts as a space; dropping them also
                // means the '\a' used below as an escape marker cannot come from the input itself.
                if (c < ' ')
                {
                    if (c != '\t')
                    {
                        continue;
                    }
                    c = ' ';
                }

                char charClass = c;
                // An escaped character loses any special meaning by being classed as the ordinary
                // letter 'a', so it is handled like any plain character.
                if (escape)
                {
                    escape = false;
                    charClass = 'a';
                    // An escaped '$' is stored as '$' followed by '\a' so the expansion pass keeps
                    // it literal instead of expanding it.
                    if (c == '$' && environment != null && (state == ParserState.Argument || state == ParserState.None))
                    {
                        state = ParserState.Argument;
                        current.Append("$\a");
                        continue;
                    }
                }

                switch (charClass)
                {
                    case '\\':
                        escape = true;
                        continue;

                    case ' ':
                    case '>':
                    case '|':
                        // Inside quotes, separators are plain text, so a quoted "a b" stays one
                        // argument.
                        if (quote > 0)
                        {
                            current.Append(c);
                            continue;
                        }

                        // Once redirection has started, every later separator belongs to it.
                        if (state == ParserState.Redirection)
                        {
                            current.Append(c);
                            continue;
                        }
                        // Short options were already added one per character, so only arguments
                        // and long options need flushing here.
                        if (state == ParserState.Argument)
                        {
                            AddArgument(current.ToString());
                        }
                        else if (state == ParserState.LongOption)
                        {
                            AddOption(current.ToString());
                        }
                        current.Length = 0;

                        // The '>' or '|' also ends the token before it, so "a>b" gives argument
                        // "a" and redirection ">b".
                        if (c == '>' || c == '|')
                        {
                            state = ParserState.Redirection;
                            current.Append(c);
                            continue;
                        }

                        state = ParserState.None;
                        continue;

                    case '"':
                    case '\'':
                        {
                            // An opening quote starts an argument, so an empty quote pair followed
                            // by a space yields an empty argument.
                            if (state == ParserState.None)
                            {
                                state = ParserState.Argument;
                            }
                            int newQuote = c == '"' ? 2 : 1;
                            if (quote == 0)
                            {
                                quote = newQuote;
                                if (state == ParserState.ShortOptions)
                                {
                                    state = ParserState.QuotedOption;
                                }
                                continue;
                            }
                            // The other kind of quote inside a quoted span is literal, e.g. the
                            // apostrophe in "it's" is kept.
                            if (quote != newQuote)
                            {
                                current.Append(c);
                                continue;
                            }
                            if (i + 1 < input.Length && input[i + 1] == c)
                            { // quotes may be doubled to insert a single quote
                                ++i;
                                current.Append(c);
                                continue;
                            }
                            // Closing the quote does not end the token; text right after it
                            // continues the same argument.
                            quote = 0;
                            continue;
                        }

                    case '-':
                        // Dashes only have meaning in unix-like mode and only at the start of a
                        // token; otherwise they fall through as ordinary characters.
                        if (unixLike)
                        {
                            if (state == ParserState.None)
                            {
                                if (i < input.Length - 1 && input[i + 1] == c)
                                {
                                    state = ParserState.LongOption;
                                    ++i;
                                    continue;
                                }
                                // "-abc" enters this state and then yields three options, "a", "b"
                                // and "c".
                                state = ParserState.ShortOptions;
                                continue;
                            }
                            current.Append(c);
                            continue;
                        }
                        break;
                }

                if (state == ParserState.None)
                {
                    state = ParserState.Argument;
                }
                // In a short-option run each character becomes its own option; in all other states
                // it extends the current token.
                if (state == ParserState.ShortOptions)
                {
                    AddOption(c.ToString());
                }
                else
                {
                    current.Append(c);
                }
            }

            // Flushes the last token, since no separator follows it; a trailing backslash only
            // sets escape and adds nothing.
            if (current.Length > 0)
            {
                if (state == ParserState.Argument)
                {
                    AddArgument(current.ToString());
                }
                else if (state == ParserState.LongOption)
                {
                    AddOption(current.ToString());
                }
                else if (state == ParserState.Redirection)
                {
                    redirection = current.ToString();
                }
            }

            if (environment != null)
            { // expand environment variables
                for (var i = 0; i < arguments.Count; i++)
                {
                    string item = arguments[i];
                    if (item.IndexOf('$') >= 0)
                    {
                        // Arguments may hold spaces from quoting, so each space-separated piece is
                        // expanded on its own and joined back with single spaces.
                        string[] parts = item.Split(' ');
                        bool expanded = false;
                        for (var j = 0; j < parts.Length; j++)
                        {
                            string part = parts[j];
                            // Pieces shorter than two characters cannot hold '$' plus a name and
                            // are left alone.
                            if (part.Length >= 2)
                            {
                                int k = 0;
                                while ((k = part.IndexOf('$', k)) >= 0)
                                { // found a '$'
                                    // Scanning starts just after '$'; variableEnd stops at the
                                    // first character that is not a name character, or at the end
                                    // of the piece.
                                    int variableEnd = k + 1;
                                    for (; variableEnd < part.Length; variableEnd++)
                                    {
                                        // find extent of possible variable name
                                        var c = char.ToLowerInvariant(part[variableEnd]);
                                        // Name characters are letters, digits, '?' and '_',
                                        // compared after lower-casing.
                                        if ((c < 'a' || c > 'z') &&
                                            (c < '0' || c > '9') && c != '?' && c != '_')
                                        {
                                            break;
                                        }
                                    }

                                    // Zero means '$' had no name after it, as for a bare '$' or
                                    // the escape marker.
                                    var variableNameLength = variableEnd - k - 1;
                                    if (variableNameLength > 0)
                                    {
                                        // found a variable name, attempt to expand it
                                        expanded = true;

                                        var variableName = part.Substring(k + 1, variableNameLength);
                                        string variableValue;
                                        // Unknown names expand to an empty string; the lookup uses
                                        // the name with the case it had in the input.
                                        if (!environment.TryGetValue(variableName, out variableValue))
                                        {
                                            variableValue = "";
                                        }
                                        // E.g. with HOME = "/h", the piece "x$HOME/y" gives k = 1,
                                        // variableEnd = 6, name "HOME" and result "x/h/y".
                                        part = part.Substring(0, k) + variableValue + part.Substring(variableEnd);

                                        // Skips over the inserted value so a '$' inside it is not
                                        // expanded again; in the example k becomes 3.
                                        k += variableValue.Length;
                                    }
                                    else
                                    {
                                        ++k;
                                        // Removing the '\a' marker leaves a literal '$', and k now
                                        // points past it, so "\$HOME" ends as "$HOME" rather than
                                        // being expanded.
                                        if (k < part.Length && part[k] == '\a')
                                        {
                                            part = part.Substring(0, k) + part.Substring(k + 1);
                                            expanded = true;
                                        }
                                    }
                                }

                                parts[j] = part;
                            }
                        }

                        if (expanded)
                        {
                            // An argument that expanded to nothing, such as a lone undefined $X,
                            // is dropped; --i revisits the index that the next argument now
                            // occupies.
                            if (parts.Length == 1 && parts[0] == "")
                            {
                                // The items entry is nulled rather than removed so the indexes
                                // held in argumentItems stay valid until the loop ends.
                                items[argumentItems[i]] = null;
                                argumentItems.RemoveAt(i);
                                arguments.RemoveAt(i);
                                --i;
                                continue;
                            }

                            arguments[i] = string.Join(" ", parts);
                            items[argumentItems[i]] = arguments[i];
                        }
                    }
                }
                // With every lookup through argumentItems done, the null placeholders left by
                // dropped arguments can be removed.
                items.RemoveAll(x => x == null);
            }
        }
    }
}
