/*
 * Turns an alias template into a command line by substituting user arguments, then splits that
 * line into an executable and its argument text. Expand hands backslashes to ReadEscape and dollar
 * signs to ReadVariable, which quote each value according to whether the dollar sign sits inside
 * double quotes.
 */
using System;
using System.Text;

namespace NorlenexSftp.Service
{
    public class CommandLine
    {
        /// <summary>
        /// Quote characters are copied through and only toggle inQuotes; the backslash and dollar
        /// cases use continue because their helpers append the text themselves and move i past any
        /// character they consume.
        /// </summary>
        public string Expand(string template, string[] arguments)
        {
            var sb = new StringBuilder();
            bool inQuotes = false;
            for (int i = 0; i < template.Length; i++)
            {
                char c = template[i];
                switch (c)
                {
                    case '"':
                        inQuotes = !inQuotes;
                        break;

                    case '\\':
                        sb.Append(ReadEscape(ref i, template));
                        continue;

                    case '$':
                        sb.Append(ReadVariable(ref i, inQuotes, template, arguments));
                        continue;
                }

                sb.Append(c);
            }

            return sb.ToString();
        }

        /// <summary>
        /// The first space outside quotes ends the file name, and everything after that one space
        /// is returned as the arguments, unchanged. Quotes are dropped from the file name and \"
        /// gives a literal quote, so `"C:\Program Files\tool.exe" -v` yields `C:\Program
        /// Files\tool.exe` and `-v`. If there is no such space, the whole text becomes the file
        /// name.
        /// </summary>
        public (string FileName, string Arguments) SplitExecutable(string commandLine)
        {
            var sb = new StringBuilder();
            commandLine = commandLine.Trim();
            int length = commandLine.Length;
            bool inQuotes = false;
            for (int i = 0; i < length; i++)
            {
                char c = commandLine[i];
                switch (c)
                {
                    case ' ':
                        if (sb.Length == 0)
                            continue;
                        if (!inQuotes)
                            return (sb.ToString(), commandLine.Substring(i + 1));
                        break;

                    case '"':
                        inQuotes = !inQuotes;
                        continue;

                    case '\\':
                        if (i + 1 < length && commandLine[i + 1] == '"')
                        {
                            sb.Append('"');
                            i++;
                            continue;
                        }
                        break;
                }

                sb.Append(c);
            }

            return (sb.ToString(), string.Empty);
        }

        /// <summary>
        /// Only \" and \$ consume the next character and keep both, so the escaped quote does not
        /// toggle inQuotes and the escaped dollar is not expanded; any other backslash is emitted
        /// alone.
        /// </summary>
        private string ReadEscape(ref int index, string template)
        {
            if (index < template.Length - 1)
            {
                int next = index + 1;
                char c = template[next];
                switch (c)
                {
                    case '"':
                    case '$':
                        index = next;
                        return "\\" + c.ToString();
                    default:
                        return "\\";
                }
            }

            return "\\";
        }

        /// <summary>
        /// $0 to $9 pick one argument (index 0 is the alias name, as AliasRequest builds the
        /// array), and an index past the end gives an empty string; $* and $@ join the arguments
        /// from index 1 on. Inside quotes, $@ closes and reopens the quotes between items, so the
        /// template `run "$@"` with x, a b and c gives `run "a b" "c"`. Any other character after $
        /// leaves a literal $.
        /// </summary>
        private string ReadVariable(ref int index, bool inQuotes, string template, string[] arguments)
        {
            if (index < template.Length - 1)
            {
                char c = template[index + 1];
                if (c >= '0' && c <= '9')
                {
                    int position = int.Parse(c.ToString());
                    index++;
                    if (arguments.Length <= position)
                        return string.Empty;

                    var value = arguments[position];
                    // This tells EscapeQuoted whether a closing quote comes right after the value,
                    // so that trailing backslashes are doubled and do not escape it.
                    bool followedByQuote = index + 1 < template.Length && template[index + 1] == '"';
                    return inQuotes ? EscapeQuoted(value, followedByQuote) : QuoteArgument(value);
                }

                if (c == '*' || c == '@')
                {
                    index++;
                    if (arguments.Length <= 1)
                        return string.Empty;

                    bool followedByQuote = index + 1 < template.Length && template[index + 1] == '"';
                    var sb = new StringBuilder();
                    for (int i = 1; i < arguments.Length; i++)
                    {
                        bool last = i == arguments.Length - 1;
                        if (inQuotes)
                            sb.Append(EscapeQuoted(arguments[i], last ? followedByQuote : c == '@'));
                        else
                            sb.Append(QuoteArgument(arguments[i]));
                        if (!last)
                            sb.Append(inQuotes && c == '@' ? "\" \"" : " ");
                    }

                    return sb.ToString();
                }
            }

            return "$";
        }

        /// <summary>
        /// Backslashes are counted and written out only once the next character is known. Before a
        /// quote, n backslashes become 2n+1 so the quote stays literal, and elsewhere they stay n;
        /// for example `a\"b` becomes `a\\\"b`.
        /// </summary>
        private static string EscapeQuoted(string value, bool followedByQuote)
        {
            var sb = new StringBuilder();
            int backslashes = 0;
            foreach (char ch in value)
            {
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }

                if (ch == '"')
                    sb.Append('\\', backslashes * 2 + 1);
                else
                    sb.Append('\\', backslashes);

                backslashes = 0;
                sb.Append(ch);
            }

            sb.Append('\\', followedByQuote ? backslashes * 2 : backslashes);
            return sb.ToString();
        }

        /// <summary>
        /// Values with no space, tab or quote come back unchanged; any other value is wrapped in
        /// quotes, with EscapeQuoted told that a closing quote follows.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (value.Length == 0 || value.IndexOfAny(new[] { ' ', '\t', '"' }) < 0)
                return value;

            return "\"" + EscapeQuoted(value, true) + "\"";
        }
    }
}
