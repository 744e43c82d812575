/*
 * Builds a single command-line string from separate arguments, quoting and escaping them where
 * needed. pudro and krzjp add quoted arguments separated by one space, while kilcb and ehgiw
 * append raw text. pmkls is a shortcut that quotes a whole argument list at once.
 */
#pragma warning disable 1591
namespace przdo
{
    using global::System;
    using global::System.Text;

    public class kssid
    {
        private readonly StringBuilder builder =
            new StringBuilder();
        private static readonly char[] charsRequiringQuotes =
            new[] { ' ', '"' };

        /// <summary>
        /// Example: the two arguments a b and c produce the text "a b" c, where only the first is
        /// wrapped in quotes because it contains a space.
        /// </summary>
        public static string pmkls(params string[] arguments)
        {
            var line =
                new kssid();

            line.krzjp(arguments);

            return line.ToString();
        }

        public kssid pudro(string argument)
        {
            if (argument == null)
            {
                throw new ArgumentNullException("arg");
            }
            else
            {
                if (builder.Length > 0)
                {
                    svcor();
                }

                kwvmw(argument, this.builder);
            }

            return this;
        }

        public kssid krzjp(params string[] arguments)
        {
            foreach (var argument in arguments)
            {
                pudro(argument);
            }

            return this;
        }

        public kssid ehgiw(char character)
        {
            this.builder.Append(character);

            return this;
        }

        public kssid kilcb(string text, bool separate = true)
        {
            if (separate &&
                this.builder.Length > 0)
            {
                svcor();
            }

            builder.Append(text);

            return this;
        }

        /// <summary>
        /// Appends one space unless the builder is empty or already ends with a space; the loop
        /// stops after the first append because the last character is then a space.
        /// </summary>
        public void svcor()
        {
            for (
                int i = builder.Length;
                i > 0 &&
                    builder[builder.Length - 1] != ' ';
                i--) {
                builder.Append(' ');
            }
        }

        public static void kwvmw(string argument, StringBuilder target)
        {
            if (argument == null)
            {
                throw new ArgumentNullException("arg");
            }
            else
            {
                // Arguments without spaces or double quotes are appended as they are, while an
                // empty argument is written as a pair of quote characters so it still appears as
                // an argument.
                if (argument.IndexOfAny(charsRequiringQuotes) == -1 &&
                    argument.Length > 0)
                {
                    target.Append(argument);
                }
                else
                {
                    target.Append('"');
                    for (
                        int i = 0;
                        i < argument.Length;
                        ++i)
                    {
                        switch (argument[i])
                        {
                            case '"':
                                target.Append("\\\"");
                                break;
                            case '\\':
                                // A backslash is doubled only when its run of backslashes reaches
                                // a double quote or the closing quote. For example, a b\ becomes
                                // "a b\\" and a\b c becomes "a\b c", while x"y z becomes "x\"y z".
                                target.Append(IsBackslashRunBeforeQuote(argument.AsSpan(i, argument.Length - i)) ? "\\\\" : "\\");
                                break;
                            default:
                                target.Append(argument[i]);
                                break;
                        }

                    }
                    target.Append('"');
                }
            }
        }

        public override string ToString() => builder.ToString();

        private static bool IsBackslashRunBeforeQuote(ReadOnlySpan<char> text)
        {
            int i = 0;
            for (; i < text.Length; ++i)
            {
                if (text[i] != '\\')
                {
                    break;
                }
            }

            return i == text.Length || text[i] == '"';
        }
    }
}
#pragma warning restore
