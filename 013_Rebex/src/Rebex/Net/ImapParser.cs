/*
 * Keeps a cursor over one response line and reads its IMAP tokens: quoted strings with backslash
 * escapes, {n} literal length markers and bare atoms. Callers check EOF and Current before
 * choosing a reader. Each reader leaves the cursor just past what it consumed, and malformed input
 * raises an ImapException with ParsingError.
 */
using System;
using System.Text;


namespace Rebex.Net
{
	/// <remarks/>
	internal class ImapParser
	{
		private readonly string _source;
		private int _pos;

		/// <remarks/>
		public ImapParser (string source)
		{
			this._source = source;
		}

		/// <remarks/>
		public char Current
		{
			// There is no bounds check here, so callers test EOF first.
			get { return _source[_pos]; }
		}

		/// <remarks/>
		public void Next()
		{
			if (EOF)
				throw new ImapException ("Unable to parse server response.", ImapExceptionStatus.ParsingError); // [SECURITY] no {0} in the string

			_pos++;
		}

		/// <remarks/>
		public string ReadQuotedString()
		{
			// Reading starts after the opening quote, and _pos moves only once the closing quote
			// is found.
			int pos = _pos + 1;
			StringBuilder s = new StringBuilder();

			while (true)
			{
				if (pos >= _source.Length)
					throw new ImapException ("Unable to parse server response.", ImapExceptionStatus.ParsingError); // [SECURITY] no {0} in the string

				switch (_source[pos])
				{
					case '"':
						_pos = pos + 1;
						return s.ToString();

					// A backslash adds the next character as it is, so "a\"b" yields a"b and a
					// doubled backslash yields one backslash.
					case '\\':
						if (_source.Length <= pos + 1)
							throw new ImapException ("Unable to parse server response.", ImapExceptionStatus.ParsingError); // [SECURITY] no {0} in the string

						s.Append (_source[pos + 1]);
						pos++;
						break;

					default:
						s.Append (_source[pos]);
						break;
				}

				pos++;
			}
		}

		/// <summary>
		/// Reads a run of digits. An empty run, or a value above Int32.MaxValue, gives -1 from
		/// ToInt32.
		/// </summary>
		private int ReadInt31()
		{
			int pos = _pos;
			for (; pos < _source.Length && Char.IsNumber (_source, pos); pos++);

			int number = ImapTools.ToInt32 (_source.Substring (_pos, pos - _pos), -1);
			_pos = pos;

			return number;
		}

		/// <remarks/>
		public bool EOF
		{
			get { return (_pos >= _source.Length); }
		}

		/// <remarks/>
		public void SkipSpaces()
		{
			if (_pos >= _source.Length)
				return;

			while (_source[_pos] == ' ')
			{
				_pos++;

				if (_pos >= _source.Length)
					break;
			}
		}

		/// <remarks/>
		public int ReadLiteral()
		{
			// Skips the '{'. The length must be followed by '}', so "{12}" returns 12 with the
			// cursor after '}', while "{12" throws.
			_pos++;
			if (_pos >= _source.Length)
				throw new ImapException ("Unable to parse server response.", ImapExceptionStatus.ParsingError); // [SECURITY] no {0} in the string

			int length = ReadInt31();
			if (_pos >= _source.Length)
				throw new ImapException ("Unable to parse server response.", ImapExceptionStatus.ParsingError); // [SECURITY] no {0} in the string

			if (_source[_pos] != '}')
				throw new ImapException ("Unable to parse server response.", ImapExceptionStatus.ParsingError); // [SECURITY] no {0} in the string

			_pos++;
			// Rejects the -1 that ReadInt31 returns when there are no digits or the value
			// overflows.
			if (length < 0)
				throw new ImapException ("Unable to parse server response.", ImapExceptionStatus.ParsingError); // [SECURITY] no {0} in the string

			return length;
		}

		/// <remarks/>
		public string ReadAtomString()
		{
			// An atom ends at the first space, '(', ')' or '{', or at the end of the line; a '"'
			// inside it is kept.
			int pos = _source.IndexOfAny (new char[] { ' ', ')', '{', '(' }, _pos);
			if (pos < 0)
				pos = _source.Length;

			string result = _source.Substring (_pos, pos - _pos);
			_pos = pos;

			return result;
		}
	}
}
