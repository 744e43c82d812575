/*
 * Splits a header value into sets of key/value pairs, where a comma closes a set, a semicolon
 * closes a pair, and '=' separates a key from its value. ParseSets drives one parser instance
 * whose position only moves forward. ReadToken skips whitespace and then reads either a quoted
 * string through ReadQuoted or plain text through ReadUntil, up to a given delimiter set, while
 * Current and Next peek at and consume single characters. The valueEndsAtComma callback receives
 * the pair's index in its set and the key, and decides whether a comma ends that value.
 */
using System;
using System.Collections.Generic;

namespace przdo
{
    internal class HeaderValueParser
    {
        private HeaderValueParser(string line, bool keepQuotes, bool throwOnError)
        {
            this.line = line;
            this.keepQuotes = keepQuotes;
            this.throwOnError = throwOnError;
        }
        public static IList<ParameterSet> Parse(string line, bool splitOnComma = true, bool keepQuotes = false, bool throwOnError = false)
        {
            bool syntaxError = false;
            return HeaderValueParser.ParseSets(line, splitOnComma ? HeaderValueParser.Always : HeaderValueParser.Never, keepQuotes, throwOnError, out syntaxError);
        }
        public static bool TryParse(string line, out IList<ParameterSet> sets, bool splitOnComma = true, bool keepQuotes = false, bool throwOnError = false)
        {
            bool syntaxError = false;
            sets = HeaderValueParser.ParseSets(line, splitOnComma ? HeaderValueParser.Always : HeaderValueParser.Never, keepQuotes, throwOnError, out syntaxError);
            // syntaxError is set for an unterminated quote or for stray text after a token, and
            // the sets parsed so far are still returned.
            return !syntaxError;
        }
        public static IList<ParameterSet> ParseSets(string line, Func<int, string, bool> valueEndsAtComma, bool keepQuotes, bool throwOnError, out bool syntaxError)
        {
            syntaxError = false;
            if (line.Length == 0)
            {
                // An empty line gives null rather than an empty list, and a null line throws
                // NullReferenceException on Length.
                return null;
            }
            List<ParameterSet> result = new List<ParameterSet>();
            ParameterSet set = new ParameterSet();
            int current = 0;
            string key = null;
            string value = null;
            HeaderValueParser parser = new HeaderValueParser(line, keepQuotes, throwOnError);
            while (parser.Current != HeaderValueParser.EndOfLine)
            {
                if (key == null)
                {
                    key = parser.ReadToken(HeaderValueParser.NameDelimiters);
                    if (key == null)
                    {
                        syntaxError = true;
                        break;
                    }
                    key = key.Trim();
                    // A key with no '=' keeps this null value, so "a" yields (a, null) while "a="
                    // yields (a, "").
                    value = null;
                }
                else
                {
                    // With Never only ';' ends a value, so "a=1,2" yields the single pair (a,
                    // "1,2").
                    value = (valueEndsAtComma(current, key) ? parser.ReadToken(HeaderValueParser.ValueDelimiters) : parser.ReadToken(HeaderValueParser.SemicolonDelimiters));
                    // ReadToken returns null only for an unterminated quote, and by then the
                    // position has already reached the end.
                    if (value == null)
                    {
                        syntaxError = true;
                        break;
                    }
                }
                bool done = false;
                while (!done)
                {
                    switch (parser.Current)
                    {
                        case HeaderValueParser.EndOfLine:
                            done = true;
                            break;
                        case ',':
                            parser.Next();
                            set.Add(new KeyValuePair<string, string>(key, value));
                            result.Add(set);
                            set = new ParameterSet();
                            key = null;
                            current = 0;
                            done = true;
                            break;
                        case ';':
                            parser.Next();
                            set.Add(new KeyValuePair<string, string>(key, value));
                            key = null;
                            // current is the index of the next pair within its set, as passed to
                            // valueEndsAtComma; in "a=1;b=2", b has index 1.
                            current++;
                            done = true;
                            break;
                        case '=':
                            // Only the first '=' after a key acts as a separator, and the empty
                            // value stands until the next pass reads the real one.
                            if (value == null)
                            {
                                parser.Next();
                                value = string.Empty;
                                done = true;
                            }
                            break;
                    }
                    if (!done)
                    {
                        syntaxError = true;
                        // Reached when text or a second '=' follows a quoted token, as in '"x"
                        // y;z'; the stray text up to ';' or ',' is skipped and the switch runs
                        // again.
                        parser.ReadToken(HeaderValueParser.ValueDelimiters);
                    }
                }
            }
            // After an unterminated quoted value the position is already at the end, so the key is
            // still stored here with a null value.
            if (parser.Current == HeaderValueParser.EndOfLine)
            {
                if (key != null)
                {
                    set.Add(new KeyValuePair<string, string>(key, value));
                }
            }
            // A set left empty is dropped, so "a," yields one set, not two.
            if (set.Count > 0)
            {
                result.Add(set);
            }
            return result;
        }
        public char Current
        {
            get
            {
                if (this.position >= this.line.Length)
                {
                    return '\uffff';
                }
                return this.line[this.position];
            }
        }
        public char Next()
        {
            // Returns the character and then advances; at the end it returns the sentinel and
            // leaves the position unchanged.
            if (this.position >= this.line.Length)
            {
                return '\uffff';
            }
            return this.line[this.position++];
        }
        public void SkipWhitespace()
        {
            while (this.position < this.line.Length)
            {
                if (!this.IsWhitespace(this.line[this.position]))
                {
                    break;
                }
                this.position++;
            }
        }
        private bool IsWhitespace(char c)
        {
            // Every control character up to and including space, plus DEL, counts as whitespace,
            // so tabs and CR/LF are skipped.
            return c <= ' ' || c == '\u007f';
        }
        public string ReadToken(char[] delimiters)
        {
            this.SkipWhitespace();
            char current = this.Current;
            if (current == '"')
            {
                string quoted = this.ReadQuoted();
                this.SkipWhitespace();
                return quoted;
            }
            if (current == HeaderValueParser.EndOfLine)
            {
                // Returns an empty string rather than null at the end of the line, so "a= " reads
                // the value as "".
                return string.Empty;
            }
            // Leading whitespace was already skipped above, so only trailing whitespace is
            // trimmed.
            return this.ReadUntil(delimiters).TrimEnd();
        }
        public string ReadQuoted()
        {
            if (this.Current != '"')
            {
                throw new InvalidOperationException(gp.he(27614));
            }
            int start;
            if (this.keepQuotes)
            {
                // With keepQuotes the result starts at the opening quote and, through the
                // pre-increment below, ends after the closing one: for '"ab"' it is '"ab"',
                // otherwise 'ab'.
                start = this.position;
                this.position++;
            }
            else
            {
                this.position++;
                start = this.position;
            }
            while (this.position < this.line.Length)
            {
                char c = this.line[this.position];
                if (c == '\\')
                {
                    // A backslash skips the next character so an escaped quote does not close the
                    // string, and the backslash stays in the result.
                    this.position += 2;
                    continue;
                }
                if (c == '"')
                {
                    int end = this.keepQuotes ? ++this.position : this.position++;
                    return this.line.Substring(start, end - start);
                }
                this.position++;
            }
            if (this.throwOnError)
            {
                throw new InvalidOperationException(gp.he(27435));
            }
            return null;
        }
        public string ReadUntil(char[] delimiters)
        {
            if (this.position > this.line.Length)
            {
                return string.Empty;
            }
            int start = this.position;
            while (this.position < this.line.Length)
            {
                if (Array.IndexOf<char>(delimiters, this.line[this.position]) < 0)
                {
                    this.position++;
                }
                else
                {
                    return this.line.Substring(start, this.position - start);
                }
            }
            return this.line.Substring(start);
        }
        private const char EndOfLine = '\uffff';
        private static readonly char[] SemicolonDelimiters = new char[]
        {
            ';'
        };
        private static readonly char[] ValueDelimiters = new char[]
        {
            ';',
            ','
        };
        /// <summary>
        /// Only key reading stops at '='; values keep '=' as text, so "a=b=c" yields (a, "b=c").
        /// </summary>
        private static readonly char[] NameDelimiters = new char[]
        {
            '=',
            ';',
            ','
        };
        /// <summary>
        /// Both delegates ignore their arguments, but a custom delegate passed to ParseSets can use
        /// the pair index and the key.
        /// </summary>
        public static readonly Func<int, string, bool> Always = (int index, string name) => true;
        public static readonly Func<int, string, bool> Never = (int index, string name) => false;
        private readonly string line;
        private readonly bool keepQuotes;
        private readonly bool throwOnError;
        private int position;
    }
}
