/*
 * Splits a semicolon-separated header value into ordered name/value pairs, and gives null to a
 * name without '='. Headers without a double quote are split directly. Others are walked by a
 * parser whose single cursor reads a name up to '=' or ';' and a value up to ';', where quoted
 * strings may hide separators. A null result means the text did not fit this shape. TryParseError
 * reads the pairs with quotes stripped.
 */
namespace Rebex.Networking
{
	using System;
	using System.Collections.Generic;

	internal class HeaderValueParser
	{
		/// <summary>
		/// Sentinel returned by Current and Read past the end, so switches can test for end of
		/// input directly.
		/// </summary>
		public const char EndOfInput = (char)65535;
		public static readonly char[] ValueSeparators = new[] { ';' };
		public static readonly char[] KeySeparators = new[] { '=', ';' };
		public char Current => this.position < this.text.Length ? this.text[this.position] : EndOfInput;
		public char Read() => this.position < this.text.Length ? this.text[this.position++] : EndOfInput;
		public void SkipWhitespace()
		{
			while (this.position < this.text.Length)
			{
				if (!IsWhitespace(this.text[this.position]))
				{
					break;
				}
				++this.position;
			}
		}

		private bool IsWhitespace(char c)
		{
			// Counts control characters and DEL as whitespace.
			return c <= ' ' || c == 127;
		}

		public string ReadToken(char[] separators)
		{
			this.SkipWhitespace();
			switch (this.Current)
			{
				case '"':
					// An unterminated quote yields null, which ParseCore treats as the end of
					// input.
					var quoted = this.ReadQuotedString(this.failIfUnfinishedQuotedString);
					this.SkipWhitespace();
					return quoted;
				case EndOfInput:
					return string.Empty;
				default:
					return this.ReadUntil(separators);
			}
		}

		public string ReadQuotedString(bool failIfUnfinished)
		{
			char current = this.Current;
			char quote = '"';
			if (current != quote)
			{
				throw new InvalidOperationException("Not a quoted string.");
			}

			// With persistQuotes both quotes stay in the result; otherwise both are cut, but
			// backslash escapes are kept as written.
			var start = this.persistQuotes ? this.position++ : ++this.position;
			while (this.position < this.text.Length)
			{
				if (this.text[this.position] == '\\')
				{
					this.position += 2;
				}
				else if (this.text[this.position] == '"')
				{
					return this.text.Substring(start, (this.persistQuotes ? ++this.position : this.position++) - start);
				}
				else
				{
					this.position++;
				}
			}

			if (failIfUnfinished)
			{
				throw new InvalidOperationException("Quoted string not finished.");
			}

			return null;
		}

		public string ReadUntil(char[] separators)
		{
			if (this.position > this.text.Length)
			{
				return string.Empty;
			}

			var start = this.position;
			while (this.position < this.text.Length)
			{
				if (Array.IndexOf(separators, this.text[this.position]) < 0)
				{
					this.position++;
				}
				else
				{
					return this.text.Substring(start, this.position - start);
				}
			}

			return this.text.Substring(start);
		}

		/// <summary>
		/// ParseCore never sets failIfUnfinishedQuotedString, so unterminated quotes give null
		/// rather than an exception.
		/// </summary>
		private HeaderValueParser(string text, bool persistQuotes = true, bool failIfUnfinishedQuotedString = false)
		{
			this.text = text;
			this.persistQuotes = persistQuotes;
			this.failIfUnfinishedQuotedString = failIfUnfinishedQuotedString;
		}

		public static IList<KeyValuePair<string, string>> Parse(string header)
		{
			return ParseCore(header, true);
		}

		/// <summary>
		/// True only when a non-empty reason is found; values are trimmed, keys match
		/// case-sensitively, and a later duplicate overwrites an earlier one.
		/// </summary>
		public static bool TryParseError(string header, out string reason, out string category)
		{
			reason = null;
			category = null;
			if (header == null || header.Length == 0)
			{
				return false;
			}

			var pairs = ParseCore(header, false);
			if (pairs == null)
			{
				return false;
			}

			foreach (var pair in pairs)
			{
				var value = pair.Value;
				if (value != null)
				{
					value = value.Trim();
					if (value.Length != 0)
					{
						switch (pair.Key)
						{
							case "reason":
								reason = value;
								break;
							case "error_category":
								category = value;
								break;
						}
					}
				}
			}

			return reason != null;
		}

		private static IList<KeyValuePair<string, string>> ParseCore(string header, bool persistQuotes)
		{
			var result = new List<KeyValuePair<string, string>>();
			if (header.Length == 0)
			{
				return result;
			}

			// Without quotes no separator can be hidden, so a plain split works; keys are trimmed
			// but values are not, so "a=1; b" gives (a,"1") and (b,null).
			if (header.IndexOf('"') < 0)
			{
				var parts = header.Split(ValueSeparators);
				foreach (var part in parts)
				{
					var key = part;
					string value = null;
					var index = key.IndexOf('=');
					// A part starting with '=' rejects the whole header.
					if (index == 0)
					{
						return null;
					}

					if (index > 0)
					{
						value = key.Substring(index + 1);
						key = key.Substring(0, index);
					}

					result.Add(new KeyValuePair<string, string>(key.Trim(), value));
				}

				return result;
			}

			var parser = new HeaderValueParser(header, persistQuotes);
			while (true)
			{
				var name = parser.ReadToken(KeySeparators);
				if (name == null)
				{
					break;
				}

				name = name.Trim();
				switch (parser.Current)
				{
					case EndOfInput:
						result.Add(new KeyValuePair<string, string>(name, null));
						break;
					case ';':
						parser.Read();
						result.Add(new KeyValuePair<string, string>(name, null));
						break;
					case '=':
						parser.Read();
						// With quotes stripped, a="x;y"; b yields (a,"x;y") then (b,null).
						var value = parser.ReadToken(ValueSeparators);
						switch (parser.Current)
						{
							case ';':
								parser.Read();
								result.Add(new KeyValuePair<string, string>(name, value));
								break;
							case EndOfInput:
								result.Add(new KeyValuePair<string, string>(name, value));
								break;
							// Text after a closed quoted value is dropped up to the next ';',
							// which Read then consumes.
							default:
								result.Add(new KeyValuePair<string, string>(name, value));
								do
								{
									parser.ReadToken(ValueSeparators);
								}
								while (parser.Current != ';' && parser.Current != EndOfInput);

								parser.Read();
								break;
						}

						break;
					default:
						// Any other character after a name, such as text after a quoted name,
						// rejects the whole header.
						return null;
				}

				if (parser.Current == EndOfInput)
				{
					break;
				}
			}

			return result.ToArray();
		}

		private readonly string text;
		private readonly bool persistQuotes;
		private readonly bool failIfUnfinishedQuotedString;

		/// <summary>
		/// Cursor shared by every reader; it only moves forward.
		/// </summary>
		private int position;
	}
}
