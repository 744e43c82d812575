/*
 * Splits a command line held in a StringBuilder into plain arguments, switches and an output
 * redirection expression, then expands $name references in the arguments from a dictionary. The
 * constructor does all of this in one pass. A small state machine reads each character and buffers
 * text until an unquoted space, '|' or '>' ends the token. AddArgument and AddSwitch store each
 * finished token in its own list and in the combined list. Substitution later rewrites only the
 * argument list, so the combined list keeps the unexpanded text.
 */
namespace Rebex
{
    using System.Collections.Generic;

    /// <summary>
    /// Command-line arguments.
    /// </summary>
    internal class BBC
    {

        /// <summary>
        /// Tracks what kind of token the buffer is collecting; Whitespace means the parser is
        /// between tokens.
        /// </summary>
        private enum ParserState
        {
            Whitespace,

            Argument,

            /// <summary>
            /// After a single '-', each following character is stored at once as its own switch, so
            /// "-ab" yields switches "a" and "b".
            /// </summary>
            Switch,

            /// <summary>
            /// After "--", characters build up and the whole text, e.g. "out=x" from "--out=x",
            /// becomes one switch when the token ends.
            /// </summary>
            LongSwitch,

            QuotedSwitch,

            /// <summary>
            /// Entered at an unquoted '|' or '&gt;'; everything after it, spaces included, becomes
            /// the redirection text with the marker kept, e.g. "a &gt; f" gives "&gt; f".
            /// </summary>
            Redirection
        }

        private string input;

        private List<string> arguments;

        private List<string> switches;

        private List<string> all;

        /// <summary>
        /// Stays null when the input has no '|' or '&gt;' outside quotes.
        /// </summary>
        private string redirection;

        /// <summary>
        /// C enables switch parsing; when it is false, '-' is ordinary text.
        /// </summary>
        public BBC(System.Text.StringBuilder U, Dictionary<string, string> W, bool C)
        {
            if (U == null)
                throw new System.ArgumentNullException("input");
            if (W == null)
                throw new System.ArgumentNullException("environment");

            input = U.ToString();
            arguments = new List<string>();
            switches = new List<string>();
            all = new List<string>();

            System.Text.StringBuilder buffer = new System.Text.StringBuilder();

            ParserState state = ParserState.Whitespace;
            bool quoted = false; // inside "
            bool escaped = false; // last character was \
            int index = 0;
            while (index < U.Length)
            {
                char ch = U[index];

                // convert TAB to space, skip other control characters
                if (ch < ' ')
                {
                    if (ch == '\t')
                    {
                        ch = ' ';
                    }
                    else
                    {
                        index++;
                        continue;
                    }
                }

                // kind picks the branch while ch keeps the real character, so an escaped or
                // disabled '-' takes the plain-text branch but is still appended as '-'.
                char kind = ch;

                if (escaped)
                {
                    escaped = false;
                    // Any escaped character, including a space or a quote, takes the default
                    // branch and is appended literally.
                    kind = 'a';
                }

                // without switch support, '-' is an ordinary character
                if (kind == '-' && !C)
                    kind = 'a';

                switch (kind)
                {
                    case ' ':
                    case '|':
                    case '>':
                        if (quoted)
                            buffer.Append(ch);
                        else if (state == ParserState.Redirection)
                            buffer.Append(ch);
                        else
                        {
                            // Switch state has nothing buffered because single-letter switches are
                            // emitted as they are read.
                            if (state == ParserState.Argument)
                                AddArgument(buffer.ToString());
                            else if (state == ParserState.LongSwitch)
                                AddSwitch(buffer.ToString());
                            buffer.Length = 0;

                            // The marker itself starts the redirection text.
                            if (ch == '|' || ch == '>')
                            {
                                state = ParserState.Redirection;
                                buffer.Append(ch);
                            }
                            else
                                state = ParserState.Whitespace;
                        }
                        break;
                    case '\\':
                        // The backslash itself is never appended.
                        escaped = true;
                        break;
                    case '-':
                        if (state == ParserState.Whitespace)
                        {
                            // A doubled dash selects a long switch, and the extra index++ consumes
                            // the second '-'.
                            if (index < U.Length - 1 && U[index + 1] == ch)
                            {

                                state = ParserState.LongSwitch;
                                index++;
                            }
                            else
                            {
                                state = ParserState.Switch;
                            }
                        }
                        else
                            buffer.Append(ch);
                        break;
                    case '"':
                        if (state == ParserState.Whitespace)
                            state = ParserState.Argument;

                        if (!quoted)
                        {
                            quoted = true;
                            if (state == ParserState.Switch)
                                state = ParserState.QuotedSwitch;
                        }
                        else
                        {
                            // Inside quotes, a doubled quote yields one literal quote: "a""b"
                            // becomes a"b.
                            if (index < U.Length - 1 && U[index + 1] == ch)
                            {
                                index++;
                                buffer.Append(ch);
                            }
                            else
                                quoted = false;
                        }
                        break;
                    default:
                        if (state == ParserState.Whitespace)
                            state = ParserState.Argument;

                        // In single-dash mode every character is its own switch; the buffer is not
                        // used.
                        if (state == ParserState.Switch)
                            AddSwitch(ch.ToString());
                        else
                            buffer.Append(ch);
                        break;
                }

                index++;
            }

            // At the end of input an empty buffer adds nothing, so trailing empty quotes or a bare
            // '-' produce no token.
            if (buffer.Length > 0)
            {
                if (state == ParserState.Argument)
                    AddArgument(buffer.ToString());
                else if (state == ParserState.LongSwitch)
                    AddSwitch(buffer.ToString());
                else if (state == ParserState.Redirection)
                    redirection = buffer.ToString();
            }

            // read values from environment
            if (W != null)
            {
                for (int argIndex = 0; argIndex < arguments.Count; argIndex++)
                {
                    string argument = arguments[argIndex];

                    if (argument.IndexOf('$') >= 0)
                    {
                        // Each space-separated word is expanded on its own, since quoted arguments
                        // can contain spaces.
                        var words = argument.Split(new[] { ' ' });

                        bool substituted = false;
                        for (int wordIndex = 0; wordIndex < words.Length; wordIndex++)
                        {
                            string word = words[wordIndex];

                            if (word.Length >= 2)
                            {
                                int start = 0;
                                while (true)
                                {
                                    start = word.IndexOf('$', start);
                                    if (start < 0)
                                        break;

                                    int end = start + 1;
                                    for (; end < word.Length; end++)
                                    {
                                        // Name characters are those for which BZC.I gives a letter
                                        // a–z, a digit, '?' or '_'; the first other character ends
                                        // the name.
                                        char c = BZC.I(word[end]);
                                        if (!(c >= 'a' && c <= 'z') && !(c >= '0' && c <= '9') && !(c == '?' || c == '_'))
                                            break;
                                    }

                                    // Zero when '$' is last or is followed by a non-name
                                    // character; that '$' is then left in place and skipped.
                                    int nameLength = end - start - 1;
                                    if (nameLength > 0)
                                    {
                                        substituted = true;

                                        string name = word.Substring(start + 1, nameLength);

                                        string value;
                                        // Unknown names expand to an empty string.
                                        if (!W.TryGetValue(name, out value))
                                            value = "";

                                        // E.g. "x$HOME/y" with HOME mapped to "/h": start is 1,
                                        // end stops at '/', and the word becomes "x/h/y".
                                        word = word.Substring(0, start) + value + word.Substring(end);

                                        // Continuing after the inserted value keeps a value that
                                        // contains '$' from being expanded again.
                                        start += value.Length;
                                    }
                                    else
                                        start++;

                                }
                                words[wordIndex] = word;
                            }
                        }

                        if (substituted)
                        {
                            // Only an argument that is a single word and expands to "" is removed;
                            // multi-word results are rejoined even if some words are empty.
                            if (words.Length == 1)
                            {
                                if (words[0] == "")
                                {
                                    arguments.RemoveAt(argIndex);
                                    // The next argument has shifted into this slot, so the index
                                    // steps back to avoid skipping it.
                                    argIndex--;
                                    continue;
                                }
                            }

                            arguments[argIndex] = string.Join(" ", words);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Gets the complete, raw, unparsed input passed in.
        /// </summary>
        public string M
        {
            get
            {
                return input;
            }
        }

        /// <summary>
        /// Gets input options.
        /// </summary>
        public List<string> O
        {
            get
            {
                return arguments;
            }
        }

        /// <summary>
        /// Gets input long (hypenated) switches.
        /// </summary>
        public List<string> V
        {
            get
            {
                return switches;
            }
        }

        /// <summary>
        /// Gets a copy of all args combined together.
        /// </summary>
        public List<string> L
        {
            // Returns the stored list itself, in the order the tokens were found, with arguments
            // as they were before $ substitution.
            get
            {
                return all;
            }
        }

        /// <summary>
        /// Gets output redirection expression.
        /// </summary>
        public string D
        {
            get
            {
                return redirection;
            }
        }


        /// <summary>
        /// Gets arguments of the specified flag.
        /// </summary>
        public string T(string U)
        {
            // The list is searched in insertion order, and the first switch that starts with U
            // decides the result.
            if (U == null)
                return null;

            foreach (string item in switches)
            {
                if (item.StartsWith(U))
                {
                    // plain named switch
                    if (item.Length == U.Length)
                        return "";

                    // named switch with value
                    if (item[U.Length] == '=')
                        return item.Substring(U.Length + 1);
                }
            }

            // Null means the switch is absent; "" means it is present with no value.
            return null;
        }

        private void AddArgument(string U)
        {
            // Every token goes into its own list and into the combined list, so the combined list
            // keeps the original order.
            arguments.Add(U);
            all.Add(U);
        }

        private void AddSwitch(string U)
        {
            switches.Add(U);
            all.Add(U);
        }
    }
}
