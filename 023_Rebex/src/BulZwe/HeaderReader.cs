/*
 * Keeps a single position in a header string and offers the readers the address and phrase parsers
 * call: whitespace and comment skipping, atoms, quoted strings, RFC 2047 encoded words, values and
 * tokens. Every method advances the shared position. Read, Current, Expect and ReadAtom throw a
 * MimeException when the data runs out. Position can be set directly, which lets callers rewind.
 */
using System;

namespace BulZwe
{
    internal class HeaderReader
    {
        readonly string _data;
        int _pos;

        static public bool IsWhiteSpace(char c)
        {
            // Only space and tab count as whitespace; CR and LF do not.
            return c == '\t' || c == ' ';
        }

        /// <summary>
        /// Accepts any character above 32 except 127 and the listed specials. Characters at or
        /// above 128 therefore pass as atom characters.
        /// </summary>
        static public bool IsAtomChar(char c)
        {
            if (c <= 32 || c == 127)
                return false;
            return "\"(),.:;<>@[\\]".IndexOf(c) == -1;
        }

        static public bool IsWordStart(char c)
        {
            if (c == '"')
                return true;
            return IsAtomChar(c);
        }

        /// <summary>
        /// Excludes the listed separators and allows only printable ASCII, from 33 through 126.
        /// </summary>
        static public bool IsTokenChar(char c)
        {
            string a = "()<>@,;:\\\"/[]?=";
            if (a.IndexOf(c) >= 0)
                return false;
            return c > ' ' && c < 127;
        }

        public override string ToString()
        {
            return _data;
        }

        /// <summary>
        /// Returns the current character and moves past it. At the end it throws instead of
        /// returning a value.
        /// </summary>
        public char Read()
        {
            if (IsEnd)
                throw Rebex.Mime.MimeException.coUiBg(_pos, "Header ends prematurely.");

            char ch = Current;
            _pos += 1;
            return ch;
        }

        public bool IsEnd
        {
            get { return _pos >= _data.Length; }
        }

        /// <summary>
        /// Setting this does no range check. IsEnd and Current then treat any position past the
        /// data as the end.
        /// </summary>
        public int Position
        {
            get { return _pos; }
            set { _pos = value; }
        }

        /// <summary>
        /// Callers must check IsEnd first, because reading at the end throws.
        /// </summary>
        public char Current
        {
            get
            {
                if (_pos < _data.Length)
                    return _data[_pos];
                throw Rebex.Mime.MimeException.coUiBg(_pos, "Header ends prematurely.");
            }
        }

        public HeaderReader(string val)
        {
            _data = val;
        }

        public void SkipWhiteSpace()
        {
            while (!IsEnd)
            {
                if (!IsWhiteSpace(Current))
                    break;
                Read();
            }
        }

        /// <summary>
        /// Returns null unless the text after the whitespace starts with '('. Otherwise it returns
        /// the whole comment, parentheses included, and moves past it.
        /// </summary>
        public string ReadComment()
        {
            SkipWhiteSpace();
            if (Current != '(')
                return null;
            int i = _pos + 1;
            int j = 1;
            bool escaped;

            // j tracks the nesting depth, and a backslash skips the next character. On "(a(b)c)
            // x", the depth runs 1, 2, 1, 0, and the loop ends one past the final ')'. An unclosed
            // comment runs to the end of the data.
            for (escaped = false; i < _data.Length && (escaped || j > 0); i++)
            {
                if (escaped)
                {
                    escaped = false;
                    continue;
                }

                switch (_data[i])
                {
                    case '(':
                        j++;
                        break;
                    case ')':
                        if (j > 0)
                            j--;
                        break;
                    case '\\':
                        escaped = true;
                        break;
                }
            }

            string result = _data.Substring(_pos, i - _pos);
            _pos = i;
            return result;
        }

        /// <summary>
        /// Repeatedly skips whitespace, comments and any of the given characters, and stops at the
        /// first other character or at the end. With no arguments it skips only whitespace and
        /// comments.
        /// </summary>
        public void Skip(params char[] chars)
        {
            while (!IsEnd)
            {
                char ch = Current;
                if (IsWhiteSpace(ch))
                {
                    Read();
                    continue;
                }
                if (ch == '(')
                {
                    ReadComment();
                    continue;
                }

                bool found = false;
                for (int j = 0; j < chars.Length; j++)
                {
                    if (ch == chars[j])
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                    break;
                Read();
            }
        }

        /// <summary>
        /// Consumes exactly one c after whitespace and comments. It throws if the header ends or a
        /// different character is found.
        /// </summary>
        public void Expect(char c)
        {
            Skip();
            if (IsEnd)
                throw Rebex.Mime.MimeException.coUiBg(_pos, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Header ends prematurely while character '{0}' was expected.", c));

            if (Current != c)
                throw Rebex.Mime.MimeException.coUiBg(_pos, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Character '{0}' read instead of expected character '{1}'.", Current, c));

            Read();
        }

        /// <summary>
        /// Stops on c without consuming it, or at the end. Comments are skipped whole, so a c
        /// inside a comment is not matched.
        /// </summary>
        public void SkipTo(char c)
        {
            while (true)
            {
                Skip();
                if (IsEnd)
                    break;
                if (Current == c)
                    break;
                Read();
            }
        }

        /// <summary>
        /// Amqvjr returns the position after the quoted string and outputs its value. The reader
        /// only moves when that succeeds.
        /// </summary>
        public QuotedString ReadQuotedString()
        {
            Skip();

            string val;
            int end = cSVAqj.CkMqVUZ.Amqvjr(_data, _pos, out val);
            // A negative result is treated as failure. The error message depends on whether the
            // data ran out or a character other than '"' was found.
            if (end < 0)
            {
                if (IsEnd)
                    throw Rebex.Mime.MimeException.coUiBg(_pos, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Header ends prematurely while character '{0}' was expected.", '"'));
                throw Rebex.Mime.MimeException.coUiBg(_pos, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Character '{0}' read instead of expected character '{1}'.", Current, '"'));
            }

            _pos = end;
            return new QuotedString(val);
        }

        /// <summary>
        /// A leading '.' is rejected. After that, dots are accepted along with atom characters, so
        /// "example.com" comes back as one atom. An empty match throws.
        /// </summary>
        public Atom ReadAtom()
        {
            Skip();
            if (Current == '.')
                throw Rebex.Mime.MimeException.coUiBg(_pos, "Header ends prematurely.");

            int i = _pos;
            for (; i < _data.Length && (IsAtomChar(_data[i]) || _data[i] == '.' || _data[i] >= 128); i++)
            {
            }

            if (i == _pos)
                throw Rebex.Mime.MimeException.coUiBg(_pos, "Invalid character.");
            string s = _data.Substring(_pos, i - _pos);
            _pos = i;
            return new Atom(s);
        }

        /// <summary>
        /// Matches "=?charset?encoding?text?=" only when it starts exactly at the current position,
        /// and returns the whole raw text. On "=?utf-8?Q?a?=", charsetEnd is 7, encodingEnd is 9
        /// and suffixStart is 11, so 13 characters are returned. When any check fails, it returns
        /// null and the position is unchanged.
        /// </summary>
        public string ReadEncodedWord()
        {
            string data = _data;

            int prefixStart = data.IndexOf("=?", _pos);
            if (prefixStart != _pos)
                return null;

            int charsetEnd = data.IndexOf('?', prefixStart + 2);
            // Requires a non-empty charset, and requires more data after the '?' that closes it.
            if (charsetEnd < prefixStart + 3 || charsetEnd == data.Length - 1)
                return null;

            int encodingEnd = data.IndexOf('?', charsetEnd + 2);
            if (encodingEnd < charsetEnd + 2 || encodingEnd == data.Length - 1)
                return null;

            int suffixStart = data.IndexOf("?=", encodingEnd + 1);
            // Rejects encoded text that is empty.
            if (suffixStart < encodingEnd + 2)
                return null;

            // The encoded text may hold only spaces, tabs and atom characters.
            for (int i = encodingEnd + 1; i < suffixStart; i++)
            {
                char c = data[i];
                if (c != ' ' && c != '\t' && !IsAtomChar(c))
                    return null;
            }

            suffixStart += 2;
            _pos = suffixStart;
            return data.Substring(prefixStart, suffixStart - prefixStart);
        }

        /// <summary>
        /// An '=' that does not start a valid encoded word is read as an ordinary atom, because '='
        /// is an atom character. An encoded word is returned as a raw Atom without being decoded
        /// here.
        /// </summary>
        public Word ReadWord()
        {
            Skip();

            if (Current == '=')
            {
                string attr = ReadEncodedWord();
                if (attr != null)
                    return new Atom(attr);
            }

            if (Current == '"')
                return ReadQuotedString();

            return ReadAtom();
        }

        public string Data
        {
            get { return _data; }
        }

        /// <summary>
        /// Reads printable ASCII up to a ';', whitespace or the end. It can return an empty string,
        /// but it never returns null.
        /// </summary>
        public string ReadValue()
        {
            Skip();

            int i = _pos;
            for (; i < _data.Length && (_data[i] > ' ' && _data[i] < 127 && _data[i] != ';'); i++)
            {
            }

            string s = _data.Substring(_pos, i - _pos);
            _pos = i;
            return s;
        }

        /// <summary>
        /// Leading whitespace is not skipped. '@' and every character above '~' are accepted in
        /// addition to token characters. It returns null when nothing matches, and the position is
        /// then unchanged.
        /// </summary>
        public string ReadToken()
        {
            // skip token digits, letters, and symbols
            int i = _pos;
            for (; i < _data.Length && (_data[i] > '~' || IsTokenChar(_data[i]) || _data[i] == '@'); i++)
            {
            }
            if (i == _pos)
                return null;

            string s = _data.Substring(_pos, i - _pos);
            _pos = i;
            return s;
        }
    }
}
