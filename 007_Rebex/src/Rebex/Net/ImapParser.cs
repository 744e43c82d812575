using System;
using System.Text;

namespace Rebex.Net
{

	/// <summary>
	/// Simple string-parsing tool.
	/// </summary>
	internal class ImapParser
	{
		private readonly string _source;
		private int _pos;

		/// <summary>
		/// Create a new <see cref="ImapParser"/> object.
		/// </summary>
		/// <param name="source">String to parse.</param>
		public ImapParser(string source)
		{
			_source = source;
		}

		/// <summary>
		/// Get character at the current position.
		/// </summary>
		public char Current
		{
			// This throws past the end, so callers check EOF first.
			get { return _source[_pos]; }
		}

		/// <summary>
		/// Jump to the next character.
		/// </summary>
		public void Next()
		{
			if (EOF)
				throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
			_pos++;
		}

		/// <summary>
		/// Parse IMAP quoted string.
		/// </summary>
		/// <exception cref="ImapException">
		/// End of string is reached inside the string.
		/// </exception>
		public string ReadQuotedString()
		{
			// 0) skip '"'
			int pos = _pos + 1;
			// _pos moves only when the closing quote is found. On failure the position is
			// unchanged.
			StringBuilder result = new StringBuilder();

			while (true)
			{
				// 1) check for eof
				if (pos >= _source.Length)
					throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);

				// 2) get character
				char c = _source[pos];

				switch (c)
				{
				case '"':
					// quoted string end -> return value
					_pos = pos + 1;
					return result.ToString();
				case '\\':
					// quoted dchar
					if (_source.Length <= pos + 1)
						throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);

					// A backslash takes the next character literally, so \" gives " and \\ gives
					// \.
					result.Append(_source[pos + 1]);

					pos++;
					break;
				default:
					result.Append(_source[pos]);
					break;
				}

				// next character
				pos++;
			}
		}

		/// <summary>
		/// Parse 31-bit integer from the character stream. 
		/// There is no indication of syntax error. 
		/// </summary>
		/// <returns>Integer value or <c>-1</c> if no number can be parsed.</returns>
		private int ReadInt31()
		{
			// find first non-digit
			int pos = _pos;

			while (pos < _source.Length && Char.IsNumber(_source, pos))
				pos++;

			int result = ImapTools.ToInt32(_source.Substring(_pos, pos - _pos), -1);
			_pos = pos;
			return result;
		}

		/// <summary>
		/// Get value indicating whether all characters have been parsed.
		/// </summary>
		public bool EOF
		{
			get { return _pos >= _source.Length; }
		}

		/// <summary>
		/// Skip spaces at the current position.
		/// </summary>
		public void SkipSpaces()
		{
			while (_pos < _source.Length && _source[_pos] == ' ')
				_pos++;
		}

		/// <summary>
		/// Parse IMAP literal.
		/// </summary>
		/// <returns>Length of the literal read.</returns>
		/// <exception cref="ImapException">Syntax error.</exception>
		public int ReadLiteral()
		{
			// skip '{'
			_pos++;
			if (_pos >= _source.Length)
				throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);

			// read integer
			int len = ReadInt31();

			// eof?
			if (_pos >= _source.Length)
				throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);

			// do syntax check
			if (_source[_pos] != '}')
				throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
			// '}' is consumed before the length check, so "{12}" returns 12 with the position just
			// after the brace.
			_pos++;

			// some extra checks
			if (len < 0)
				throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);

			return len;
		}

		/// <summary>
		/// Parse IMAP atom string.
		/// </summary>
		/// <returns>Value of the atom.</returns>
		public string ReadAtomString()
		{
			// find first character which can't be part of atom
			int pos = _source.IndexOfAny(new[] { ' ', ')', '{', '(' }, _pos);
			if (pos < 0) pos = _source.Length;

			string result = _source.Substring(_pos, pos - _pos);
			_pos = pos;

			return result;
		}
	}

}
