using System;
using System.Text;

using Rebex.Net;

namespace ImapInternals
{
	/// <summary>
	/// IMAP reponse parser.
	/// </summary>
	internal class ResponseTokenizer
	{
		private readonly string _source;
		private int _pos;

		public ResponseTokenizer(string source)
		{
			this._source = source;
		}

		/// <summary>
		/// Gets current character.
		/// </summary>
		/// <value>Current character.</value>
		public char Current
		{
			get
			{
				return _source[_pos];
			}
		}

		public void MoveNext()
		{
			if (IsEnd)
				throw new ImapException(ErrorMessages.ResponseUnparsable, ImapExceptionStatus.ParsingError);

			_pos++;
		}

		/// <summary>
		/// Reads IMAP string starting at current position defined inside quotes.
		/// </summary>
		/// <returns>IMAP string unsescaped.</returns>
		public string ReadQuoted()
		{
			int i = _pos + 1;

			StringBuilder res = new StringBuilder();
			while (true)
			{
				if (i >= this._source.Length)
					throw new ImapException(ErrorMessages.ResponseUnparsable, ImapExceptionStatus.ParsingError);

				char c = this._source[i];
				switch (c)
				{
					case '\"':
						// detect trailing quote
						_pos = i + 1;

						return res.ToString();

					// A backslash takes the next character literally, so \" adds a quote and does
					// not end the string.
					case '\\':
						// unescape
						if (_source.Length <= i + 1)
							throw new ImapException(ErrorMessages.ResponseUnparsable, ImapExceptionStatus.ParsingError);

						res.Append(_source[i + 1]);
						i++;
						break;

					default:
						res.Append(_source[i]);
						break;
				}

				i++;
			}
		}

		/// <summary>
		/// Reads non-negative number starting at current position and advances.
		/// </summary>
		/// <returns>Next number read or -1 when no number present.</returns>
		private int ReadNumber()
		{
			int i = _pos;

			// Char.IsNumber also accepts non-ASCII digits, which Int32.Parse then rejects and the
			// result becomes -1.
			while (i < this._source.Length && Char.IsNumber(this._source, i))
				i++;

			// No digits or too many give -1, which ReadLiteralLength rejects.
			int result = ImapConverter.ParseInt32(_source.Substring(_pos, i - _pos), -1);
			_pos = i;
			return result;
		}

		/// <summary>
		/// Gets bool value indicating that current position is at the end of the source.
		/// </summary>
		/// <value><value>true</value> if end of the source string is reached (no more data), <value>false</value> otherwise.</value>
		public bool IsEnd
		{
			get
			{
				return _pos >= this._source.Length;
			}
		}

		/// <summary>
		/// Advances current position forwardwhile current character is space (ASCII 32).
		/// </summary>
		public void SkipSpaces()
		{
			while (_pos < this._source.Length && this._source[_pos] == ' ')
				_pos++;
		}

		/// <summary>
		/// Reads non-negative number enlosed within braces starting at current position and advances.
		/// </summary>
		/// <returns>Next number read.</returns>
		public int ReadLiteralLength()
		{
			// skip opening brace
			_pos++;

			if (_pos >= this._source.Length)
				throw new ImapException(ErrorMessages.ResponseUnparsable, ImapExceptionStatus.ParsingError);

			int number = ReadNumber();

			// detect closing brace
			if (_pos >= this._source.Length)
				throw new ImapException(ErrorMessages.ResponseUnparsable, ImapExceptionStatus.ParsingError);
			if (_source[_pos] != '}')
				throw new ImapException(ErrorMessages.ResponseUnparsable, ImapExceptionStatus.ParsingError);

			_pos++;

			if (number < 0)
				throw new ImapException(ErrorMessages.ResponseUnparsable, ImapExceptionStatus.ParsingError);

			return number;
		}

		/// <summary>
		/// Reads IMAP atom starting at current position, until first space (ASCII 32), closing parentheses (ASCII 41), opening brace (ASCII 123) or opening parentheses (ASCII 40).
		/// </summary>
		/// <returns>IMAP atom previously stored in buffer.</returns>
		public string ReadAtom()
		{
			// A quote does not end an atom, and an atom is empty when the cursor already sits on
			// one of these characters.
			int i = _source.IndexOfAny(new char[] { ' ', ')', '{', '(' }, _pos);
			if (i < 0)
				i = _source.Length;

			string res = _source.Substring(_pos, i - _pos);
			_pos = i;
			return res;
		}
	}
}
