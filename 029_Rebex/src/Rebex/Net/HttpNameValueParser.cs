using System;
using System.Collections.Generic;

namespace Rebex.Net
{
	/// <summary>
	/// A helper class to parse HTTP name=value pairs
	/// </summary>
	internal class HttpNameValueParser
	{
		/// <summary>
		/// Sentinel returned by Current and ReadChar once the position is past the end of the text.
		/// </summary>
		private const char EOT = '\uFFFF';
		private readonly string _text;
		private readonly bool _persistQuotes;
		private readonly bool _failIfUnfinishedQuotedString;
		private int _pos;

		/// <summary>
		/// The position starts at 0. Every read advances it and none move it back.
		/// </summary>
		private HttpNameValueParser(string text, bool persistQuotes, bool failIfUnfinishedQuotedString)
		{
			_text = text;
			_persistQuotes = persistQuotes;
			_failIfUnfinishedQuotedString = failIfUnfinishedQuotedString;
		}

		private static readonly char[] DelimitersValueOnly = new[] { ';' };
		private static readonly char[] DelimitersValue = new[] { ';', ',' };
		private static readonly char[] DelimitersName = new[] { '=', ';', ',' };

		/// <summary>
		/// Parses provided text for HTTP name=value pairs.
		/// </summary>
		/// <param name="text">A string containing the collection of name-value pairs.</param>
		/// <param name="commaIsSeparator">
		/// Optional parameter which determines if comma is a separator for all name-value pairs.
		/// If false, comma is considered an ordinary character within parameter values. Defaults to true.
		/// </param>
		/// <param name="persistQuotes">
		/// if false, unescape quoted string (results in smaller values).
		/// </param>
		/// <param name="failIfUnfinishedQuotedString">
		/// if false and quote is left unfinished without closing double-quote, value is processed as part of string.
		/// </param>
		public static IList<HttpHeaderValues> Parse(string text, bool commaIsSeparator = true, bool persistQuotes = false, bool failIfUnfinishedQuotedString = false)
		{
			bool unparsable;
			// The unparsable flag is discarded here, so malformed input still returns whatever was
			// parsed.
			return Parse(text, commaIsSeparator ? CommaIsSeparator : CommaIsNotSeparator, persistQuotes, failIfUnfinishedQuotedString, out unparsable);
		}

		/// <summary>
		/// Parses provided text for HTTP name=value pairs.
		/// </summary>
		/// <param name="text">A string containing the collection of name-value pairs.</param>
		/// <param name="values">A list of parsed values.</param>
		/// <param name="commaIsSeparator">
		/// Optional parameter which determines if comma is a separator for all name-value pairs.
		/// If false, comma is considered an ordinary character within parameter values. Defaults to true.
		/// </param>
		/// <param name="persistQuotes">
		/// if false, unescape quoted string (results in smaller values).
		/// </param>
		/// <param name="failIfUnfinishedQuotedString">
		/// if false and quote is left unfinished without closing double-quote, value is processed as part of string.
		/// </param>
		public static bool Parse(string text, out IList<HttpHeaderValues> values, bool commaIsSeparator = true, bool persistQuotes = false, bool failIfUnfinishedQuotedString = false)
		{
			bool unparsable;
			values = Parse(text, commaIsSeparator ? CommaIsSeparator : CommaIsNotSeparator, persistQuotes, failIfUnfinishedQuotedString, out unparsable);
			return !unparsable;
		}

		/// <summary>
		/// Parses provided string for HTTP name=value pairs.
		/// </summary>
		/// <param name="text">A string containing the collection of name-value pairs.</param>
		/// <param name="commaIsSeparator">
		/// Determines if comma is a separator for all name-value pairs.
		/// If false, comma is considered an ordinary character within parameter values.
		/// </param>
		/// <param name="persistQuotes">
		/// if false, unescape quoted string (results in smaller values).
		/// </param>
		/// <param name="failIfUnfinishedQuotedString">
		/// if false and quote is left unfinished without closing double-quote, value is processed as part of string.
		/// </param>
		/// <param name="unparsable">
		/// Gets whether the provided string is unparsable.
		/// </param>
		public static IList<HttpHeaderValues> Parse(string text, Func<int, string, bool> commaIsSeparator, bool persistQuotes, bool failIfUnfinishedQuotedString, out bool unparsable)
		{
			unparsable = false;
			// Empty text gives null rather than an empty list, so callers must check for null.
			if (text.Length == 0) return null;

			var commonValues = new List<HttpHeaderValues>();
			var values = new HttpHeaderValues();
			// Counts the pairs already closed by ';' in the current comma group. It is passed to
			// the comma predicate and reset to 0 on ','.
			var currentCommonValueIndex = 0;

			var name = (string)null;
			var value = (string)null;

			var parser = new HttpNameValueParser(text, persistQuotes, failIfUnfinishedQuotedString);
			while (parser.Current != EOT)
			{
				// The parser alternates between reading a name and reading a value. A name is
				// closed by '=', ';' or ','. After '=', the value is read on the next pass.
				if (name == null) // name
				{
					name = parser.ReadQuotedStringOrUntil(DelimitersName);
					if (name == null) { unparsable = true; break; }

					// TRIM at begin AND at end because CTL (Control Character) used instead of space
					name = name.Trim();
					value = null;
				}
				else // value
				{
					// When the predicate returns false, a comma inside a value is kept as an
					// ordinary character, so only ';' ends the value.
					value = commaIsSeparator(currentCommonValueIndex, name) ? parser.ReadQuotedStringOrUntil(DelimitersValue) : parser.ReadQuotedStringOrUntil(DelimitersValueOnly);
					if (value == null) { unparsable = true; break; }
				}

				while (true)
				{
					switch (parser.Current)
					{
						case EOT: // END
							goto Break_While;
						// A comma ends both the pair and the group. For example, "a=1;b=2,c=3"
						// gives [[a=1, b=2], [c=3]].
						case ',': // COMMA
							parser.ReadChar();
							values.Add(new KeyValuePair<string, string>(name, value));
							commonValues.Add(values);
							values = new HttpHeaderValues();
							name = null;
							currentCommonValueIndex = 0;
							goto Break_While;
						// A semicolon ends the pair but keeps the group open. A name with no '='
						// is stored with a null value, so "a;b=1" gives [[a=null, b=1]].
						case ';': // SEMICOLON
							parser.ReadChar();
							values.Add(new KeyValuePair<string, string>(name, value));
							name = null;
							currentCommonValueIndex++;
							goto Break_While;
						case '=': // EQ
							// The value becomes "" here and is replaced by the text read on the
							// next pass, so "a=" gives a="" and "a=b" gives a="b".
							if (value == null) { parser.ReadChar(); value = string.Empty; goto Break_While; } // allow empty value following '='
							break;
					}

					// if it's not legit, read what it was and repeat
					unparsable = true;
					// Any other character (or a second '=') marks the input unparsable. Text up to
					// the next ';' or ',' is skipped before the switch is tried again.
					parser.ReadQuotedStringOrUntil(DelimitersValue);
				}

				Break_While:;
			}

			// A name still open at the end has not been stored by ',' or ';', so it is added here,
			// possibly with a null value.
			if (parser.Current == EOT && name != null)
			{
				values.Add(new KeyValuePair<string, string>(name, value));
			}

			// Stores the last group. Trailing "," leaves it empty, and then it is not added.
			if (values.Count > 0)
			{
				commonValues.Add(values);
			}

			return commonValues;
		}

		/// <summary>
		/// Reads the char at current position.
		/// </summary>
		public char Current
		{
			get { return _pos < _text.Length ? _text[_pos] : EOT; }
		}

		/// <summary>
		/// Reads next char, and moves position next by one.
		/// </summary>
		public char ReadChar()
		{
			return _pos < _text.Length ? _text[_pos++] : EOT;
		}

		/// <summary>
		/// Moves position by one for every one control-character or space.
		/// </summary>
		public void SkipCtlWs()
		{
			while (_pos < _text.Length && IsCtlWs(_text[_pos]))
				_pos++;
		}

		private bool IsCtlWs(char ch)
		{
			// Treats every character up to and including space, plus DEL, as skippable.
			return ch <= ' ' || ch == (char)127;
		}

		/// <summary>
		/// Reads everything until any of delimiting characters
		/// OR everything until the end - whichever comes first.
		/// </summary>
		/// <param name="delimiters">Array of delimiting chars.</param>
		/// <returns>String or NULL if parsing fails.</returns>
		public string ReadQuotedStringOrUntil(char[] delimiters)
		{
			this.SkipCtlWs();
			switch (this.Current)
			{
				case '"': // quoted string
					var name = this.ReadQuotedString();
					// Whitespace after the closing quote is consumed so the delimiter check sees
					// the next ';', ',' or '='.
					this.SkipCtlWs(); // some implementations use quoted string instread of token, trim it
					return name;
				// Reaching the end after whitespace yields "" rather than null, so only an
				// unfinished quoted string makes this method return null.
				case EOT: // end of string - return an empty string
					return string.Empty;
				default: // token or end of string - return all as a value
					return this.ReadUntil(delimiters).TrimEnd(); // remove trailing linear white spaces as well
			}
		}

		/// <summary>
		/// Reads parameter value surrounded by double-quotes.
		/// </summary>
		public string ReadQuotedString()
		{
			if (this.Current != '"') throw new InvalidOperationException("Not a quoted string.");

			int start;
			// When quotes are persisted, start stays on the opening quote so both quotes are
			// included. For "\"ab\"", this gives "\"ab\"" instead of "ab".
			if (_persistQuotes)
				start = _pos++;
			else
				start = ++_pos; // skip first double-quote

			while (_pos < _text.Length)
			{
				switch (_text[_pos])
				{
					case '\\': // ESC
						// The backslash and the following character are kept in the result
						// unchanged. This step only stops an escaped quote from closing the
						// string.
						_pos += 2; // skip current char AND escaped char
						break;
					case '"': // QUOTE, closing
						return _text.Substring(start, ((_persistQuotes ? ++_pos : _pos++) - start));
					default: // text
						_pos++;
						break;
				}
			}

			if (_failIfUnfinishedQuotedString) throw new InvalidOperationException("Quoted string not finished.");

			// Null tells Parse that the quote was never closed, and Parse then marks the input
			// unparsable.
			return null;
		}

		/// <summary>
		/// Reads everything until any of delimiting characters
		/// OR everything until the end - whichever comes first.
		/// </summary>
		/// <param name="delimiters">Array of delimiting chars.</param>
		/// <returns>String.</returns>
		public string ReadUntil(char[] delimiters)
		{
			if (_pos > _text.Length) return string.Empty;
			var start = _pos;
			while (_pos < _text.Length)
			{
				// The delimiter itself is not consumed, so the caller can inspect it through
				// Current.
				if (Array.IndexOf(delimiters, _text[_pos]) < 0) _pos++;
				else break;
			}
			return _text.Substring(start, _pos - start);
		}

		/// <summary>
		/// Condition that determines if comma is a separator for all name-value pairs.
		/// Returns true if comma is a separator.
		/// </summary>
		public static readonly Func<int, string, bool> CommaIsSeparator =
			(i, n) => true;

		/// <summary>
		/// Condition that determines if comma is a separator for all name-value pairs.
		/// Returns true if comma is a separator.
		/// </summary>
		public static readonly Func<int, string, bool> CommaIsNotSeparator =
			(i, n) => false;
	}
}
