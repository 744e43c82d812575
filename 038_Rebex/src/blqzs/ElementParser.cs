/*
 * Walks a string with a movable position, reading tokens, integers, years and time zone offsets
 * from it. Separators are a char set chosen at construction, with ASCII whitespace as the default.
 * Reading past the end yields the EndChar sentinel unless a method is asked to throw, and format
 * errors are raised as dtpzc. Each method advances Position only over what it consumes, so calls
 * chain in the order the input format requires.
 */
using System;

namespace blqzs
{
    internal class ElementParser
    {
        public const char EndChar = '\uFFFF';

        private readonly char[] separators;

        private int position;

        private string source;

        public string Source
        {
            get
            {
                return source;
            }
            private set
            {
                source = value;
            }
        }

        public int Position
        {
            get => position;
            // Position may equal Source.Length, which is the end state; values outside 0..Length
            // are rejected.
            set
            {
                if (value < 0 || value > Source.Length)
                {
                    throw gjtgm.hfqnd("CurrentIndex", value, "Index is out of bounds");
                }

                position = value;
            }
        }

        public int Remaining => Source.Length - Position;

        public bool IsAtEnd => Position >= Source.Length;

        public char Current
        {
            get
            {
                if (IsAtEnd)
                {
                    return '\uFFFF';
                }

                return Source[Position];
            }
        }

        public ElementParser(string source) : this(source, WhiteSpace)
        {
        }

        public ElementParser(string source, char[] separators)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            if (separators == null)
            {
                throw new ArgumentNullException("separators");
            }

            Source = source;
            this.separators = separators;
        }

        public bool IsSeparator()
        {
            if (IsAtEnd)
            {
                return false;
            }
            return Array.IndexOf(separators, Source[Position]) >= 0;
        }

        public void SkipSeparators()
        {
            while (!IsAtEnd && IsSeparator())
            {
                Position++;
            }
        }

        /// <summary>
        /// At the end, EndChar is returned and the position does not move, unless throwAtEnd is
        /// set; otherwise the current char is returned and passed.
        /// </summary>
        public char Read(bool throwAtEnd = false)
        {
            if (IsAtEnd)
            {
                if (throwAtEnd)
                {
                    throw new dtpzc("Position is out of range");
                }

                return '\uFFFF';
            }
            return Source[Position++];
        }

        /// <summary>
        /// Example: on "abcdef" at position 2, ReadString(3) gives "cde" and leaves position 5.
        /// Asking for more than Remaining throws without moving.
        /// </summary>
        public string ReadString(int length)
        {
            if (length > Remaining)
            {
                throw new dtpzc("Position is out of range");
            }
            Position += length;
            return Source.Substring(Position - length, length);
        }

        public char Expect(char expected)
        {
            if (Current != expected)
            {
                throw new dtpzc("Unexpected char at position " + Position);
            }
            return Read();
        }

        public char ExpectAny(params char[] expected)
        {
            if (Array.IndexOf(expected, Current) < 0)
            {
                throw new dtpzc("Unexpected char at position " + Position);
            }
            return Read();
        }

        /// <summary>
        /// Consumes and returns one separator, and a non-separator char throws. At the end, Read is
        /// called with throwAtEnd, which defaults to true.
        /// </summary>
        public char ReadSeparator(bool throwAtEnd = true)
        {
            if (IsAtEnd || IsSeparator())
            {
                return Read(throwAtEnd);
            }
            throw new dtpzc("Token expected");
        }

        public char ReadSeparatorOr(char expected, bool throwAtEnd = true)
        {
            if (IsAtEnd || Current == expected || IsSeparator())
            {
                return Read(throwAtEnd);
            }
            throw new dtpzc("Unexpected char at position " + Position);
        }

        /// <summary>
        /// Reads up to the next separator or the end. With skipSeparators, the separator run after
        /// the token is consumed too: "ab  cd" read from 0 gives "ab" and leaves position 4.
        /// </summary>
        public string ReadToken(bool skipSeparators = false)
        {
            int start = Position;
            while (!IsAtEnd && !IsSeparator())
            {
                Position++;
            }
            int end = Position;
            if (skipSeparators)
            {
                SkipSeparators();
            }
            if (start == end)
            {
                return string.Empty;
            }
            return Source.Substring(start, end - start);
        }

        /// <summary>
        /// Stops at any char in the given set rather than the parser's separators, and leaves that
        /// char unconsumed.
        /// </summary>
        public string ReadUntil(params char[] separators)
        {
            if (separators == null)
            {
                throw new ArgumentNullException("separators");
            }
            int start = Position;
            while (!IsAtEnd && Array.IndexOf(separators, Source[Position]) < 0)
            {
                Position++;
            }
            if (start == Position)
            {
                return string.Empty;
            }
            return Source.Substring(start, Position - start);
        }

        /// <summary>
        /// Reads at most maxLength decimal digits, with no limit when it is null. For example,
        /// "12345" with maxLength 3 gives 123 at position 3. With no digit present, defaultValue is
        /// returned if given; otherwise dtpzc is thrown. The loop body always returns on its first
        /// pass, so a maxLength of zero or below skips it and throws from gjtgm.hfqnd.
        /// </summary>
        public int ReadInteger(int? maxLength = null, int? defaultValue = null)
        {
            int length = maxLength ?? int.MaxValue;
            for (; length > 0; length--)
            {
                int start = Position;
                for (int i = 0; i < length && !IsAtEnd && Source[Position] >= '0' && Source[Position] <= '9'; i++)
                {
                    Position++;
                }
                if (start == Position)
                {
                    if (!defaultValue.HasValue)
                    {
                        throw new dtpzc("Integer number expected");
                    }
                    return defaultValue.Value;
                }
                return int.Parse(Source.Substring(start, Position - start));
            }
            throw gjtgm.hfqnd("maxLength", maxLength, "Value cannot be null");
        }

        /// <summary>
        /// Reads exactly length chars as one number, and checks Remaining first so no index leaves
        /// the string. With allowLeadingSpaces, spaces before the first digit count toward length:
        /// "  7" with length 3 gives 7. A space after a digit throws.
        /// </summary>
        public int ReadDigits(int length, bool allowLeadingSpaces = false)
        {
            if (length > Remaining)
            {
                throw new dtpzc("Position is out of range");
            }
            int index = Position;
            int value = 0;
            bool leading = true;
            for (int i = 0; i < length; i++)
            {
                if (leading && allowLeadingSpaces && Source[index] == ' ')
                {
                    index++;
                    continue;
                }
                if (Source[index] < '0' || Source[index] > '9')
                {
                    throw new dtpzc("Integer number expected");
                }
                value *= 10;
                value += Source[index++] - 48;
                leading = false;
            }
            // Position is set only after every char has passed, so a failed read leaves it
            // unchanged.
            Position = index;
            return value;
        }

        /// <summary>
        /// When umyha.meskn holds for the char after the first pair, a second pair is read and
        /// joined as year*100+pair, so 19 and 99 give 1999. Otherwise pivot places the two-digit
        /// year: with pivot 50, 49 gives 2049 and 50 gives 1950.
        /// </summary>
        public int ReadYear(int pivot)
        {
            int year = ReadDigits(2);
            if (umyha.meskn(Current))
            {
                year *= 100;
                year += ReadDigits(2);
            }
            else if (year < pivot)
            {
                year += 2000;
            }
            else
            {
                year += 1900;
            }
            return year;
        }

        /// <summary>
        /// Numeric form: a leading char is stepped over unless umyha.meskn holds for it, then come
        /// two hour digits, an optional colon and two minute digits. Hours above 23 or minutes
        /// above 59 are rejected, and a leading '-' negates the result.
        /// </summary>
        public TimeSpan ReadTimeZone()
        {
            if (IsAtEnd)
            {
                throw new dtpzc("Position is out of range");
            }

            if (Current == '-' || Current == '+' || umyha.meskn(Current))
            {
                bool negative = Current == '-';
                if (!umyha.meskn(Current))
                {
                    Position++;
                }
                int hours = ReadDigits(2);
                if (Current == ':')
                {
                    Position++;
                }
                int minutes = ReadDigits(2);
                if (hours > 23 || minutes > 59)
                {
                    throw new dtpzc("Invalid time zone offset");
                }
                TimeSpan timeSpan = new TimeSpan(hours, minutes, 0);
                if (negative)
                {
                    return timeSpan.Negate();
                }
                return timeSpan;
            }

            // Otherwise, up to three leading chars for which umyha.ebcrz holds are collected and
            // passed to umyha.vdjzx. When none qualify, an empty string is passed.
            int start = Position;
            for (int j = 0; j < 3; j++)
            {
                if (IsAtEnd)
                {
                    break;
                }
                if (umyha.ebcrz(Current))
                {
                    Position++;
                }
            }
            return umyha.vdjzx(Source.Substring(start, Position - start));
        }

        /// <summary>
        /// Default separator set of the single-argument constructor: space, tab, CR, LF, vertical
        /// tab and form feed.
        /// </summary>
        public static readonly char[] WhiteSpace = new char[] { ' ', '\t', '\r', '\n', '\u000B', '\u000C' };

        public static readonly char[] UnicodeWhiteSpace = new char[] { ' ', '\t', '\r', '\n', '\u000B', '\u000C', '\u0085', '\u00A0', '\u1680', '\u2000', '\u2001', '\u2002', '\u2003', '\u2004', '\u2005', '\u2006', '\u2007', '\u2008', '\u2009', '\u200A', '\u2028', '\u2029', '\u202F', '\u205F', '\u3000' };
    }
}
