using System.Linq;

namespace alrenia
{
    public class knkhi
    {
        /// <summary>
        /// Builds a command line from a wrapper template, replacing $0-$9, $* and $@ with
        /// arguments; whether a variable is inside double quotes decides how it is escaped.
        /// </summary>
        public string yykcw(string wrapper, string[] args)
        {
            var result = new System.Text.StringBuilder();
            var inQuotes = false;
            for (var i = 0; i < wrapper.Length; ++i)
            {
                var c = wrapper[i];
                switch (c)
                {
                    case '"':
                        // Quotes are copied through, and only the toggle decides how later
                        // variables are escaped.
                        inQuotes = !inQuotes;
                        result.Append(c);
                        break;
                    case '\\':
                        result.Append(EscapeBackslash(ref i, wrapper));
                        break;
                    case '$':
                        result.Append(ExpandVariable(ref i, inQuotes, wrapper, args));
                        break;
                    default:
                        result.Append(c);
                        break;
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Splits a command line into the first word and the unparsed rest; quotes group words and
        /// are dropped, and \" becomes a literal quote.
        /// </summary>
        public (string cmd, string args) qmrhb(string commandLine)
        {
            commandLine = commandLine.Trim();
            var len = commandLine.Length;
            var result = new System.Text.StringBuilder();
            var inQuotes = false; //in quote
            for (var i = 0; i < len; ++i)
            {
                var c = commandLine[i];
                switch (c)
                {
                    case ' ':
                        if (result.Length == 0) break; //no space at the beginning
                        // Only the first unquoted space splits; everything after it is returned as
                        // is, e.g. "a b" c d gives (a b, c d).
                        if (!inQuotes) return (result.ToString(), commandLine.Substring(i + 1));
                        result.Append(c); //space in quoted string
                        break;
                    case '"':
                        inQuotes = !inQuotes;
                        break;
                    case '\\':
                        if (i + 1 < len)
                        {
                            var next = commandLine[i + 1];
                            if (next == '\"')
                            {
                                result.Append(next);
                                i++;
                                break;
                            }
                        }
                        result.Append(c); //'\'
                        break;
                    default:
                        result.Append(c); //char
                        break;
                }
            }

            return (result.ToString(), string.Empty);
        }

        private string EscapeBackslash(ref int i, string wrapper)
        {
            if (i < wrapper.Length - 1)
            {
                var c = wrapper[i + 1];
                switch (c)
                {
                    case '"':
                    case '$':
                        i++;
                        // Escaped quotes and dollars keep their backslash so the template's
                        // escaping survives into the final command line.
                        return $"\\{c}";
                }
            }
            return @"\";
        }


        private string ExpandVariable(ref int i, bool inQuotes, string wrapper, string[] args)
        {
            if (i < wrapper.Length - 1)
            {
                var c = wrapper[i + 1];
                if (c >= '0' && c <= '9')
                {
                    // Only one digit is read, so $12 is $1 followed by a literal 2.
                    var j = int.Parse(c.ToString());
                    // A missing argument expands to nothing.
                    if (args.Length <= j)
                    {
                        i++;
                        return string.Empty;
                    }

                    var val = args[j];
                    // Inside quotes the value is escaped without adding quotes, since the template
                    // supplies them.
                    if (inQuotes)
                    {
                        val = val.Replace("\\", "\\\\").Replace("\"", "\\\"");
                        i++;
                        return val;
                    }

                    i++;
                    return QuoteArgument(val);
                }

                // Both skip args[0], the command name; inside quotes $@ closes and reopens quotes
                // between items, so "$@" with x and y gives "x" "y", while "$*" gives "x y".
                if (c == '*' || c == '@')
                {
                    i++;
                    if (args.Length <= 1) return string.Empty;
                    var result = new System.Text.StringBuilder();
                    for (var j = 1; j < args.Length; ++j)
                    {
                        var val = args[j];
                        val = val.Replace("\\", "\\\\").Replace("\"", "\\\"");
                        result.Append(inQuotes ? val : $"\"{val}\"");
                        if (j < args.Length - 1)
                            result.Append(inQuotes && c == '@' ? "\" \"" : " ");
                    }

                    return result.ToString();
                }
            }

            // A dollar at the end or before any other character stays literal.
            return @"$";
        }

        private static string QuoteArgument(string value) =>
            "\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
    }
}
