/*
 * Splits a command line, shell-style, into arguments, options and an output redirection. The
 * constructor runs a character state machine over the input. Unquoted spaces end a token. When
 * parseOptions is set, '-' and '--' at the start of a token begin short and long options. Single
 * or double quotes group text, a backslash makes the next character ordinary, and an unquoted '>'
 * or '|' starts a redirection that collects the rest of the line. After the scan, $name references
 * in arguments are replaced from the environment dictionary, and tokens keeps arguments and
 * options in input order.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace xaaom;

class lzphq
{
    private string inputText;
    private List<string> arguments;
    private List<string> options;
    private List<string> tokens;
    private string redirection;

    public string rnpof
    {
        get { return this.inputText; }
    }

    public List<string> xbbrh
    {
        get { return this.arguments; }
    }

    public List<string> biyap
    {
        get { return this.options; }
    }

    public List<string> pxlqy
    {
        get { return this.tokens; }
    }

    public string rafse
    {
        get { return this.redirection; }
    }

    /// <summary>
    /// Finds the first option that equals name, returning an empty string, or that is name followed
    /// by '=', returning the text after '='. Example: "--out=a.txt" stores option "out=a.txt", so
    /// name "out" gives "a.txt". A longer option such as "output" does not match "out". The result
    /// is null when name is null or nothing matches.
    /// </summary>
    public string xzxgm(string name)
    {
        if (name == null)
            return null;

        foreach (string option in this.options)
        {
            if (option.StartsWith(name, StringComparison.Ordinal))
            {
                if (option.Length == name.Length)
                    return string.Empty;

                if (option[name.Length] == '=')
                    return option.Substring(name.Length + 1);
            }
        }

        return null;
    }

    /// <summary>
    /// None is the state between tokens. ShortOptions follows a single '-', and each later
    /// character becomes its own option. LongOption follows '--'. QuotedOption is entered when a
    /// quote opens inside short options. Redirection runs from an unquoted '&gt;' or '|' to the end
    /// of input.
    /// </summary>
    enum ParseState
    {
        None,
        Argument,
        ShortOptions,
        LongOption,
        QuotedOption,
        Redirection,
    }

    /// <summary>
    /// Each value also goes to tokens, which keeps arguments and options interleaved in input
    /// order.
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
    /// A null string is passed through so that the StringBuilder overload raises
    /// ArgumentNullException for input.
    /// </summary>
    public lzphq(string input, IDictionary<string, string> environment, bool parseOptions)
        : this(input == null ? null : new StringBuilder(input), environment, parseOptions)
    {
    }

    public lzphq(StringBuilder input, IDictionary<string, string> environment, bool parseOptions)
    {
        if (input == null)
        {
            throw new ArgumentNullException("input");
        }
        if (environment == null)
        {
            throw new ArgumentNullException("environment");
        }
        this.inputText = input.ToString();
        this.arguments = new List<string>();
        this.options = new List<string>();
        this.tokens = new List<string>();
        ParseState state = ParseState.None;
        int quote = 0;
        bool escaped = false;
        StringBuilder current = new StringBuilder();
        for (int i = 0; i < input.Length; i++)
        {
            char c = input[i];
            // A tab counts as a space; every other control character is dropped.
            if (c < ' ')
            {
                if (c != '\t')
                {
                    continue;
                }
                c = ' ';
            }
            char key = c;
            // The character after a backslash is given the placeholder key '1', so it falls into
            // the default case and is handled as an ordinary character. This means \" or a
            // backslashed space loses its special meaning.
            if (escaped)
            {
                escaped = false;
                key = '1';
                if (c == '$' && environment != null)
                {
                    if ((state == ParseState.Argument) || (state == ParseState.None))
                    {
                        state = ParseState.Argument;
                        current.Append("$\u0007");
                        continue;
                    }
                }
            }
            switch (key)
            {
                case '\\':
                    {
                        escaped = true;
                        continue;
                    }
                case '"':
                case '\'':
                    {
                        if (state == ParseState.None)
                        {
                            state = ParseState.Argument;
                        }
                        // kind is 2 for a double quote and 1 for a single one. Quote characters
                        // are never appended, and the other kind of quote is literal inside an
                        // open quote. A doubled closing quote stays literal, so 'it''s' yields
                        // it's. Because an opening quote sets Argument, "" followed by a space
                        // still yields an empty argument.
                        int kind = ((c == '"') ? 2 : 1);
                        if (quote == 0)
                        {
                            quote = kind;
                            if (state == ParseState.ShortOptions)
                            {
                                state = ParseState.QuotedOption;
                                continue;
                            }
                            continue;
                        }
                        else
                        {
                            if (quote != kind)
                            {
                                current.Append(c);
                                continue;
                            }
                            if (((i + 1) < input.Length) && (input[i + 1] == c))
                            {
                                i++;
                                current.Append(c);
                                continue;
                            }
                            quote = 0;
                            continue;
                        }
                    }
                // '-' opens options only at the start of a token. '--' switches to LongOption and
                // skips the second dash; a single '-' switches to ShortOptions. Inside a token '-'
                // is ordinary text. With parseOptions false this case is skipped and '-' goes to
                // default.
                case '-' when parseOptions:
                    {
                        if (state == ParseState.None)
                        {
                            if ((i < (input.Length - 1)) && (input[i + 1] == c))
                            {
                                state = ParseState.LongOption;
                                i++;
                                continue;
                            }
                            state = ParseState.ShortOptions;
                            continue;
                        }
                        current.Append(c);
                        continue;
                    }
                case ' ':
                case '>':
                case '|':
                    {
                        // Inside quotes or a redirection these characters are kept as text.
                        // Otherwise they close the pending argument or long option; short options
                        // were already added one character at a time. In None state nothing is
                        // added, so runs of spaces yield no empty tokens.
                        if (quote > 0)
                        {
                            current.Append(c);
                            continue;
                        }
                        if (state == ParseState.Redirection)
                        {
                            current.Append(c);
                            continue;
                        }
                        if (state == ParseState.Argument)
                        {
                            this.AddArgument(current.ToString());
                        }
                        else if (state == ParseState.LongOption)
                        {
                            this.AddOption(current.ToString());
                        }
                        current.Length = 0;
                        // '>' or '|' becomes the first character of the redirection text.
                        if ((c == '>') || (c == '|'))
                        {
                            state = ParseState.Redirection;
                            current.Append(c);
                            continue;
                        }
                        state = ParseState.None;
                        continue;
                    }
                default:
                    {
                        if (state == ParseState.None)
                        {
                            state = ParseState.Argument;
                        }
                        // In ShortOptions each character is its own option, so "-ab" yields
                        // options "a" and "b".
                        if (state == ParseState.ShortOptions)
                        {
                            this.AddOption(c.ToString());
                        }
                        else
                        {
                            current.Append(c);
                        }
                        continue;
                    }
            }
        }
        // Input may end mid-token, so the pending text is flushed according to the state. Unlike
        // at a separator, empty pending text is not added here.
        if (current.Length > 0)
        {
            if (state == ParseState.Argument)
            {
                this.AddArgument(current.ToString());
            }
            else if (state == ParseState.LongOption)
            {
                this.AddOption(current.ToString());
            }
            else if (state == ParseState.Redirection)
            {
                this.redirection = current.ToString();
            }
        }
        // Each argument containing '$' is split on spaces, and each word of at least two
        // characters is scanned. A name is the run of characters after '$' that, passed through
        // qugru.etrwz, are a-z, 0-9, '?' or '_'. The lookup uses the characters as written. An
        // unknown name becomes empty. Example: with user=ann, "a$user.txt" becomes "aann.txt".
        if (environment != null)
        {
            for (int index = 0; index < this.arguments.Count; index++)
            {
                string argument = this.arguments[index];
                if (argument.IndexOf('$') >= 0)
                {
                    string[] words = argument.Split(' ');
                    bool changed = false;
                    for (int w = 0; w < words.Length; w++)
                    {
                        string word = words[w];
                        if (word.Length >= 2)
                        {
                            for (int pos = word.IndexOf('$'); pos >= 0; pos = word.IndexOf('$', pos))
                            {
                                int end = pos + 1;
                                for (; end < word.Length; end++)
                                {
                                    char ch = qugru.etrwz(word[end]);
                                    if (((((ch < 'a') || (ch > 'z')) && ((ch < '0') || (ch > '9'))) && (ch != '?')) && (ch != '_'))
                                        break;
                                }
                                int nameLength = end - pos - 1;
                                if (nameLength > 0)
                                {
                                    changed = true;
                                    string name = word.Substring(pos + 1, nameLength);
                                    if (!environment.TryGetValue(name, out var value))
                                        value = string.Empty;
                                    word = (word.Substring(0, pos) + value) + word.Substring(end);
                                    // Scanning resumes after the inserted value, so a '$' that
                                    // comes from a variable's value is not expanded again.
                                    pos += value.Length;
                                }
                                else
                                {
                                    pos++;
                                    if ((pos < word.Length) && (word[pos] == '\u0007'))
                                    {
                                        word = word.Substring(0, pos) + word.Substring(pos + 1);
                                        changed = true;
                                    }
                                }
                            }
                            words[w] = word;
                        }
                    }
                    if (changed)
                    {
                        // An argument that substitution empties entirely, such as "$nosuch", is
                        // removed. index is stepped back so the next argument is not skipped.
                        if ((words.Length == 1) && (words[0] == string.Empty))
                        {
                            this.arguments.RemoveAt(index);
                            index--;
                        }
                        else
                        {
                            // Splitting kept empty words, so rejoining with single spaces
                            // preserves the original spacing.
                            this.arguments[index] = string.Join(" ", words);
                        }
                    }
                }
            }
        }
    }
}
