/*
 * Splits a shell-like command line in one pass into arguments, options and a trailing redirection,
 * then expands $name references in the arguments from a supplied environment. The constructor runs
 * a character state machine that tracks the quote kind, a pending backslash escape and a
 * ParserState. Each finished token goes through AddArgument or AddOption, which also record it in
 * mItems so the order of arguments and options is kept. ExpandVariables runs last and may rewrite
 * or drop arguments, keeping mItems in step through the positions stored in mArgumentItems.
 * GetOptionValue reads the parsed options afterwards.
 */
namespace idwzl
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Parses a command line into arguments, options and an output redirection.
    /// </summary>
    internal class zywqh
    {
        private string mInput;
        private List<string> mArguments;
        private List<string> mOptions;
        /// <summary>
        /// Arguments and options in the order they appeared; ExpandVariables later rewrites or
        /// drops the argument entries here too.
        /// </summary>
        private List<string> mItems;
        /// <summary>
        /// Position in mItems of each entry of mArguments.
        /// </summary>
        private List<int> mArgumentItems;
        /// <summary>
        /// Everything from the first unquoted &gt; or | to the end of the line, including that
        /// character; stays null if the line has none.
        /// </summary>
        private string mRedirection;

        /// <summary>
        /// The input text exactly as given, before any tokenizing or expansion.
        /// </summary>
        public string CommandLine
        {
            get { return mInput; }
        }

        public List<string> Arguments
        {
            get { return mArguments; }
        }

        public List<string> Options
        {
            get { return mOptions; }
        }

        public List<string> Items
        {
            get { return mItems; }
        }

        public string Redirection
        {
            get { return mRedirection; }
        }

        // gets the value of the specified option ("" for an option without a value)
        public string GetOptionValue(string pName)
        {
            if (pName == null)
                return null;

            // Takes the first option that starts with pName and is either exactly pName or pName
            // followed by '='; e.g. option "size=10" gives "10" for "size", while "sizes" is
            // skipped. Returns null when nothing matches.
            foreach (var lOption in mOptions)
            {
                if (!lOption.StartsWith(pName, StringComparison.Ordinal))
                    continue;

                // option without a value
                if (lOption.Length == pName.Length)
                    return "";

                // option with a value
                if (lOption[pName.Length] == '=')
                    return lOption.Substring(pName.Length + 1);
            }

            return null;
        }

        /// <summary>
        /// Records where in mItems the argument lands so ExpandVariables can later update or remove
        /// that same item.
        /// </summary>
        private void AddArgument(string pValue)
        {
            mArguments.Add(pValue);
            mArgumentItems.Add(mItems.Count);
            mItems.Add(pValue);
        }

        /// <summary>
        /// Options are not tracked in mArgumentItems because expansion never changes them.
        /// </summary>
        private void AddOption(string pValue)
        {
            mOptions.Add(pValue);
            mItems.Add(pValue);
        }

        /// <summary>
        /// A null string becomes a null builder, so the other constructor throws
        /// ArgumentNullException for it.
        /// </summary>
        public zywqh(string input, IDictionary<string, string> environment, bool parseOptions)
            : this(input != null ? new StringBuilder(input) : null, environment, parseOptions)
        {
        }

        /// <summary>
        /// Both input and environment are required; the environment is used only by ExpandVariables
        /// at the end.
        /// </summary>
        public zywqh(StringBuilder input, IDictionary<string, string> environment, bool parseOptions)
        {
            if (input == null)
                throw new ArgumentNullException(nameof(input));

            if (environment == null)
                throw new ArgumentNullException(nameof(environment));

            mInput = input.ToString();
            mArguments = new List<string>();
            mOptions = new List<string>();
            mItems = new List<string>();
            mArgumentItems = new List<int>();

            // State of the token being built: None between tokens, otherwise argument, short or
            // long option, quoted short option or redirection.
            var lState = ParserState.None;
            int lQuote = 0; // 0 = none, 1 = single quote, 2 = double quote
            // Set by a backslash; the next character loses its special meaning.
            bool lEscaped = false;
            var lToken = new StringBuilder();

            for (int i = 0; i < input.Length; i++)
            {
                char lCh = input[i];

                // skip control characters, tabs are treated as spaces
                if (lCh < ' ')
                {
                    if (lCh != '\t')
                        continue;
                    lCh = ' ';
                }

                // character class that decides how the character is processed
                char lClass = lCh;

                if (lEscaped)
                {
                    // escaped characters are treated as ordinary ones
                    lEscaped = false;
                    // Class 'a' stands for any ordinary character, so an escaped quote, dash,
                    // space, > or | is appended to the token instead of being acted on.
                    lClass = 'a';

                    // mark escaped dollar so that it is not expanded
                    if (lCh == '$' && (lState == ParserState.Argument || lState == ParserState.None))
                    {
                        lState = ParserState.Argument;
                        lToken.Append("$\u0007");
                        continue;
                    }
                }

                // The backslash itself is dropped; an escaped backslash arrives here with class
                // 'a' and is kept.
                if (lClass == '\\')
                {
                    lEscaped = true;
                    continue;
                }

                if (lClass == '"' || lClass == '\'')
                {
                    // A quote starts an argument, so "" followed by a space yields an empty
                    // argument.
                    if (lState == ParserState.None)
                        lState = ParserState.Argument;

                    int lQuoteType = lCh == '"' ? 2 : 1;
                    if (lQuote == 0)
                    {
                        // opening quote
                        lQuote = lQuoteType;
                        // Quoting right after a short-option dash switches to QuotedShortOption,
                        // where characters are collected into the token instead of each becoming a
                        // separate option.
                        if (lState == ParserState.ShortOption)
                            lState = ParserState.QuotedShortOption;
                    }
                    else if (lQuote != lQuoteType)
                    {
                        // the other kind of quote inside quotes
                        lToken.Append(lCh);
                    }
                    else if (i + 1 < input.Length && input[i + 1] == lCh)
                    {
                        // doubled quote stands for the quote itself
                        i++;
                        // Inside matching quotes two quote characters in a row give one, e.g.
                        // 'it''s' yields it's.
                        lToken.Append(lCh);
                    }
                    else
                    {
                        // closing quote
                        lQuote = 0;
                    }
                    continue;
                }

                // Dashes start options only at the beginning of a token and only when parseOptions
                // is set; elsewhere in a token they are appended as text.
                if (lClass == '-' && parseOptions)
                {
                    if (lState == ParserState.None)
                    {
                        if (i < input.Length - 1 && input[i + 1] == lCh)
                        {
                            // --option
                            lState = ParserState.LongOption;
                            // Skips the second dash so the long option's token holds only its
                            // name, e.g. --size=10 stores size=10.
                            i++;
                        }
                        else
                        {
                            // -abc
                            lState = ParserState.ShortOption;
                        }
                    }
                    else
                    {
                        lToken.Append(lCh);
                    }
                    continue;
                }

                if (lClass == ' ' || lClass == '>' || lClass == '|')
                {
                    // Inside quotes, or once a redirection has started, spaces, > and | are kept
                    // as text.
                    if (lQuote > 0 || lState == ParserState.Redirection)
                    {
                        lToken.Append(lCh);
                        continue;
                    }

                    // Short options need no flush here because each of their letters was added as
                    // it was read.
                    if (lState == ParserState.Argument)
                        AddArgument(lToken.ToString());
                    else if (lState == ParserState.LongOption)
                        AddOption(lToken.ToString());

                    lToken.Length = 0;

                    if (lCh == '>' || lCh == '|')
                    {
                        // the rest of the line is a redirection
                        lState = ParserState.Redirection;
                        // The > or | itself starts the redirection text, and later characters,
                        // spaces included, are appended until the line ends.
                        lToken.Append(lCh);
                    }
                    else
                    {
                        lState = ParserState.None;
                    }
                    continue;
                }

                // ordinary character
                if (lState == ParserState.None)
                    lState = ParserState.Argument;

                // In a short option each character is a separate option, so -abc adds a, b and c.
                if (lState == ParserState.ShortOption)
                    AddOption(lCh.ToString());
                else
                    lToken.Append(lCh);
            }

            // Only a non-empty final token is flushed, and only here is mRedirection set.
            if (lToken.Length > 0)
            {
                if (lState == ParserState.Argument)
                    AddArgument(lToken.ToString());
                else if (lState == ParserState.LongOption)
                    AddOption(lToken.ToString());
                else if (lState == ParserState.Redirection)
                    mRedirection = lToken.ToString();
            }

            // Expansion runs after all tokens exist, and only on arguments, so options and the
            // redirection are never expanded.
            ExpandVariables(environment);
        }

        // replaces $name in arguments with values from the environment
        private void ExpandVariables(IDictionary<string, string> pEnvironment)
        {
            for (int i = 0; i < mArguments.Count; i++)
            {
                var lArgument = mArguments[i];
                if (lArgument.IndexOf('$') < 0)
                    continue;

                // Works word by word on spaces that came from quoted arguments; words shorter than
                // two characters cannot hold a $ and a name, so a lone $ stays literal.
                var lWords = lArgument.Split(' ');
                bool lChanged = false;

                for (int j = 0; j < lWords.Length; j++)
                {
                    var lWord = lWords[j];
                    if (lWord.Length < 2)
                        continue;

                    int lPos = 0;
                    while ((lPos = lWord.IndexOf('$', lPos)) >= 0)
                    {
                        int lEnd = lPos + 1;
                        // The name runs over characters accepted by IsVariableChar after mapping
                        // through buqhy.vfrkk; e.g. with home mapped to /u, "$home/x" takes the
                        // name home, stops at '/', and becomes "/u/x".
                        while (lEnd < lWord.Length && IsVariableChar(buqhy.vfrkk(lWord[lEnd])))
                            lEnd++;

                        int lNameLength = lEnd - lPos - 1;
                        if (lNameLength > 0)
                        {
                            lChanged = true;
                            var lName = lWord.Substring(lPos + 1, lNameLength);
                            string lValue;
                            // An unknown name expands to an empty string rather than staying in
                            // the text.
                            if (!pEnvironment.TryGetValue(lName, out lValue))
                                lValue = "";

                            lWord = lWord.Substring(0, lPos) + lValue + lWord.Substring(lEnd);
                            // Continues after the inserted value, so a $ inside a value is not
                            // expanded again.
                            lPos += lValue.Length;
                        }
                        else
                        {
                            // A $ with no name after it stays as a literal character.
                            lPos++;

                            // remove the mark of an escaped dollar
                            if (lPos < lWord.Length && lWord[lPos] == '\u0007')
                            {
                                lWord = lWord.Substring(0, lPos) + lWord.Substring(lPos + 1);
                                lChanged = true;
                            }
                        }
                    }

                    lWords[j] = lWord;
                }

                if (!lChanged)
                    continue;

                // An argument that expanded to nothing is removed; its mItems entry is only set to
                // null, because removing it now would shift the positions that later arguments
                // keep in mArgumentItems.
                if (lWords.Length == 1 && lWords[0] == "")
                {
                    mItems[mArgumentItems[i]] = null;
                    mArgumentItems.RemoveAt(i);
                    mArguments.RemoveAt(i);
                    // Steps back so the argument shifted into slot i is still processed.
                    i--;
                }
                else
                {
                    mArguments[i] = string.Join(" ", lWords);
                    mItems[mArgumentItems[i]] = mArguments[i];
                }
            }

            // Drops the nulled items in one pass once every argument is done.
            mItems.RemoveAll(lItem => lItem == null);
        }

        private static bool IsVariableChar(char pChar)
        {
            // Only lowercase letters, digits, ? and _ can form a variable name.
            return (pChar >= 'a' && pChar <= 'z') || (pChar >= '0' && pChar <= '9') || pChar == '?' || pChar == '_';
        }

        /// <summary>
        /// QuotedShortOption and Redirection tokens are never flushed as arguments or options; only
        /// the Redirection text is kept, in mRedirection.
        /// </summary>
        private enum ParserState
        {
            None = 0,
            Argument = 1,
            ShortOption = 2,
            LongOption = 3,
            QuotedShortOption = 4,
            Redirection = 5,
        }
    }
}
