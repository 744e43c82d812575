using System;
using System.Linq;
using System.Text;

namespace cujyx
{
    /// <summary>
    /// Encapsulates a command line <see cref="StringBuilder"/> that can be delimited by space (' ').
    /// </summary>
    /// <remarks>
    /// Not thread-safe.
    /// </remarks>
    public class CommandLineBuilder
    {
        private readonly StringBuilder builder = new StringBuilder();

        public static string Join(params string[] args) => new CommandLineBuilder().AppendArguments(args).ToString();

        /// <summary>
        /// Appends string to the internal <see cref="StringBuilder"/>, quoting it if required.
        /// </summary>
        /// <param name="arg">
        /// The argument to append.
        /// </param>
        /// <returns>This instance.</returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="arg"/> is <see langword="null"/>.
        /// </exception>
        public CommandLineBuilder AppendArgument(string arg)
        {
            if (arg == null) throw new System.ArgumentNullException(af.av(149));

            // add a separator to delimit arguments
            AppendSeparator();

            // append the argument optionally quoting it.
            AppendQuoted(arg, this.builder);

            return this;
        }

        /// <summary>
        /// Appends an array of string to the internal <see cref="StringBuilder"/>, optionally quoting it.
        /// </summary>
        /// <param name="args">
        /// Array of strings to append.
        /// </param>
        /// <returns>This instance.</returns>
        /// <exception cref="ArgumentNullException">
        /// One of the elements in <paramref name="args"/> is <see langword="null"/>.
        /// </exception>
        public CommandLineBuilder AppendArguments(params string[] args)
        {
            foreach (string arg in args)
            {
                this.AppendArgument(arg);
            }
            return this;
        }

        /// <summary>
        /// Appends a character to the internal <see cref="StringBuilder"/>.
        /// </summary>
        /// <param name="value">
        /// Value to append.
        /// </param>
        /// <returns>This instance.</returns>
        public CommandLineBuilder Append(char value)
        {
            this.builder.Append(value);
            return this;
        }

        /// <summary>
        /// Optionally appends a string to the internal <see cref="StringBuilder"/>.
        /// </summary>
        /// <param name="value">
        /// Value to append.
        /// </param>
        /// <param name="addSeparator">
        /// Whether to delimit the value from the preceding content first.
        /// </param>
        /// <returns>This instance.</returns>
        public CommandLineBuilder Append(string value, bool addSeparator = true)
        {
            if (addSeparator)
            {
                AppendSeparator();
            }
            this.builder.Append(value);
            return this;
        }

        public void AppendSeparator()
        {
            // A separator is added only after non-empty content that does not already end in a
            // space, so repeated calls never produce a leading space or a double space.
            if (this.builder.Length > 0 && this.builder[this.builder.Length - 1] != ' ')
            {
                this.builder.Append(' ');
            }
        }

        private static readonly char[] CharsRequiringQuotes = new[] { ' ', '"' };

        public static void AppendQuoted(string value, StringBuilder target)
        {
            if (value == null) throw new System.ArgumentNullException(af.av(149));
            // A value without spaces or quotes is written unchanged. An empty value falls through
            // and becomes a pair of quotes, so it still counts as an argument.
            if (value.IndexOfAny(CommandLineBuilder.CharsRequiringQuotes) == -1)
            {
                // we don't need to quote.
                if (value.Length > 0)
                {
                    target.Append(value);
                    return;
                }
            }

            // start a quote
            target.Append('"');
            for (int i = 0; i < value.Length; i++)
            {
                switch (value[i])
                {
                    // Embedded quotes are escaped so they do not end the quoted argument.
                    case '"':
                    {
                        target.Append(af.av(145));
                        break;
                    }

                    // Backslashes only need doubling when a run of them reaches a quote or the end
                    // of the value, which is followed by the closing quote. Elsewhere a backslash
                    // is written as is. Each backslash in such a run is replaced on its own.
                    case '\\':
                    {
                        bool beforeQuote = CommandLineBuilder.PrecedesQuote(value.AsSpan(i, value.Length - i));
                        target.Append((beforeQuote ? af.av(142) : af.av(140)));
                        break;
                    }

                    default:
                        target.Append(value[i]);
                        break;
                }
            }
            target.Append('"');
        }

        public override string ToString() => this.builder.ToString();

        /// <summary>
        /// Returns true when the span, starting at a backslash, holds only backslashes up to its
        /// end or up to a quote.
        /// </summary>
        private static bool PrecedesQuote(ReadOnlySpan<char> value)
        {
            int i = 0;
            while (i < value.Length && value[i] == '\\')
            {
                ++i;
            }
            // Here i is the length of the backslash run. For "\\\"" (three characters) i is 2, and
            // value[2] is a quote, so the result is true.
            return i == value.Length || value[i] == '"';
        }
    }
}
