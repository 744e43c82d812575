/*
 * Splits ';'-separated name=value text into an ordered list of pairs. Each TryParse call creates
 * one parser, which moves a cursor through the text and reuses one StringBuilder for double-quoted
 * strings, which may contain ';' or '='. Finished entries are appended to the caller's collection.
 * Only the first error and its position are kept, parsing continues past it, and the partial
 * collection is still returned. Parse turns any error into a FormatException.
 */
using System;
using System.Linq;
using System.Text;

namespace Rebex.Security.Certificates
{
	public class NameValueParser
	{
		public enum Error
		{
			None,
			UnfinishedQuotedString,
			UnexpectedChar,
			EmptyName
		}

		private static readonly char[] DelimitersValue = new char[] { ';' };

		private static readonly char[] DelimitersName = new char[] { '=', ';' };

		private readonly string _text;

		private readonly bool _includeUnfinishedQuotedString;

		private readonly NameValueCollection _collection;

		StringBuilder _sb;

		int _pos;

		int _errorPosition;

		Error _error;

		private NameValueParser(string text, bool includeUnfinishedQuotedString, NameValueCollection collection)
		{
			_text = text;
			_includeUnfinishedQuotedString = includeUnfinishedQuotedString;
			_collection = collection;
		}

		public static NameValueCollection Parse(string text, bool limitFirstEntryToSingleValue = false)
		{
			var collection = TryParse(text, out var error, out int errorPosition, limitFirstEntryToSingleValue);
			switch (error)
			{
				case Error.None:
					return collection;
				case Error.UnfinishedQuotedString:
					throw new FormatException($"Invalid format of Name-Value collection (Unfinished quoted string at position {errorPosition}).");
				case Error.UnexpectedChar:
					throw new FormatException($"Invalid format of Name-Value collection (Unexpected character at position {errorPosition}).");
				case Error.EmptyName:
					throw new FormatException($"Invalid format of Name-Value collection (Empty name at position {errorPosition}).");
				default:
					throw new FormatException($"Invalid format of Name-Value collection (at position {errorPosition}).");
			}
		}

		public static bool TryParse(string text, out NameValueCollection value, bool limitFirstEntryToSingleValue = false, bool includeUnfinishedQuotedString = false)
		{
			value = TryParse(text, out var error, out var _, limitFirstEntryToSingleValue, includeUnfinishedQuotedString);
			return error == Error.None;
		}

		public static NameValueCollection TryParse(string text, out Error error, out int errorPosition, bool limitFirstEntryToSingleValue = false, bool includeUnfinishedQuotedString = false)
		{
			var collection = new NameValueCollection();
			// Empty text yields an empty collection with no error, while null text throws here.
			if (text.Length == 0)
			{
				error = Error.None;
				errorPosition = 0;
				return collection;
			}
			var parser = new NameValueParser(text, includeUnfinishedQuotedString, collection);

			string name, value;
			// In this mode the first entry gets an empty name and its value runs to the first ';',
			// so any '=' inside it is kept. For a.pfx; Password="p;w" this gives ("", "a.pfx") and
			// then ("Password", "p;w").
			if (limitFirstEntryToSingleValue)
			{
				name = string.Empty;
				value = parser.ReadQuotedStringOrUntil(DelimitersValue);
			}
			else
			{
				name = parser.ReadQuotedStringOrUntil(DelimitersName);
				value = null;
			}
			int valueStart = 0;
			while (!parser.IsEnd)
			{
				switch (parser.Current)
				{
					// A ';' closes the current entry. An empty segment, such as the middle of
					// a=1;;b=2, reads as an empty name with no value, and Add drops it.
					case ';':
						parser.ReadChar();
						parser.Add(name, value, limitFirstEntryToSingleValue, valueStart);
						name = parser.ReadQuotedStringOrUntil(DelimitersName);
						value = null;
						break;

					case '=':
						// Only the first '=' starts a value. Unquoted values run to ';', so a
						// later '=' lands here only after a quoted string, as in a="x"=y, and
						// becomes UnexpectedChar.
						if (value == null)
						{
							valueStart = parser._pos;
							parser.ReadChar();
							value = parser.ReadQuotedStringOrUntil(DelimitersValue);
							break;
						}
						goto default;

					// Any other character here means text followed a closing quote. The error is
					// recorded and everything up to ';' is skipped, so the entry keeps only its
					// quoted part.
					default:
						parser.SetError(Error.UnexpectedChar);
						parser.ReadQuotedStringOrUntil(DelimitersValue);
						break;
				}
			}
			// name is null only when the text ended where a name was expected, as after a trailing
			// ';', or when a quoted name was unfinished and not included. In those cases nothing
			// is added.
			if (name != null)
			{
				parser.Add(name, value, limitFirstEntryToSingleValue, valueStart);
			}
			error = parser._error;
			errorPosition = parser._errorPosition;
			return collection;
		}

		public bool IsEnd
		{
			get { return _pos >= _text.Length; }
		}

		public char Current
		{
			get
			{
				if (_pos >= _text.Length)
				{
					throw new InvalidOperationException("EOT encountered.");
				}
				return _text[_pos];
			}
		}

		private char ReadChar()
		{
			if (_pos >= _text.Length)
			{
				throw new InvalidOperationException("EOT encountered.");
			}
			return _text[_pos++];
		}

		private void SkipCtlWs()
		{
			while (_pos < _text.Length)
			{
				if (!IsCtlWs(_text[_pos])) break;
				_pos++;
			}
		}

		private bool IsCtlWs(char ch)
		{
			return ch <= 32 || ch == 127 || char.IsWhiteSpace(ch);
		}

		private string ReadQuotedStringOrUntil(char[] delimiters)
		{
			SkipCtlWs();
			if (IsEnd) return null;
			string value;
			if (Current == '"')
			{
				value = ReadQuotedString();
				SkipCtlWs();
			}
			else
			{
				// Unquoted text has its leading whitespace skipped above and its trailing
				// whitespace trimmed here, while quoted text keeps its inner spacing.
				value = ReadUntil(delimiters).TrimEnd();
			}
			return value;
		}

		private string ReadQuotedString()
		{
			if (Current != '"') throw new InvalidOperationException("Not a quoted string.");
			if (_sb == null) _sb = new StringBuilder(); else _sb.Clear();

			var quotedStringStart = _pos++;
			while (_pos < _text.Length)
			{
				// A backslash escapes only a backslash or a double quote. Before any other
				// character both characters are kept, so \n stays as two characters, and a final
				// backslash leaves the string unfinished.
				if (_text[_pos] == '\\')
				{
					_pos++;
					if (_pos < _text.Length)
					{
						if (_text[_pos] != '\\' && _text[_pos] != '\"')
						{
							_sb.Append('\\');
						}
						_sb.Append(_text[_pos]);
					}
					_pos++;
				}
				else if (_text[_pos] == '\"')
				{
					_pos++;
					return _sb.ToString();
				}
				else
				{
					_sb.Append(_text[_pos]);
					_pos++;
				}
			}

			// The error points at the opening quote. The partial text is returned only when
			// includeUnfinishedQuotedString is set, and null is returned otherwise.
			SetError(Error.UnfinishedQuotedString, quotedStringStart);

			if (_includeUnfinishedQuotedString)
			{
				return _sb.ToString();
			}
			return null;
		}

		private string ReadUntil(char[] delimiters)
		{
			if (IsEnd) return null;
			int start = _pos;
			while (_pos < _text.Length)
			{
				if (Array.IndexOf(delimiters, _text[_pos]) >= 0)
				{
					break;
				}
				_pos++;
			}
			return _text.Substring(start, _pos - start);
		}

		private void Add(string name, string value, bool limitFirstEntryToSingleValue, int lastValueStart)
		{
			// An empty name is accepted silently only for the first entry in single-value mode.
			// Elsewhere an empty name without a value is dropped, and one with a value, such as
			// =x, records EmptyName at the '=' but is still added.
			if (name == string.Empty)
			{
				if (limitFirstEntryToSingleValue == false || _collection.Count != 0)
				{
					if (value == null)
					{
						return;
					}
					SetError(Error.EmptyName, lastValueStart);
				}
			}
			_collection.Add(new NameValuePair(name, value));
		}

		private void SetError(Error error, int position = -1)
		{
			if (_error != Error.None) return;
			_error = error;
			_errorPosition = position >= 0 ? position : _pos;
		}
	}
}
