using System;
using System.Collections.Generic;

namespace tvxml
{
	/// <summary>
	/// Reads a header value into a list of directives, each a list of name/value pairs; a comma
	/// starts a new directive and a semicolon a new pair.
	/// </summary>
	internal class xzhal
	{
		/// <summary>
		/// Returned once the cursor passes the end, so the parse loop can stop without a separate
		/// length check.
		/// </summary>
		private const char EndOfInput = '\uffff';

		private readonly string text;
		private readonly bool keepQuotes;
		private readonly bool throwOnUnterminated;
		private int position;

		// for passing instead of lambda function
		public static readonly Func<int, string, bool> idhvl;
		public static readonly Func<int, string, bool> ebhhu;

		static xzhal()
		{
			idhvl = (index, name) => true;
			ebhhu = (index, name) => false;
		}

		private xzhal(string text, bool keepQuotes, bool throwOnUnterminated)
		{
			this.text = text;
			this.keepQuotes = keepQuotes;
			this.throwOnUnterminated = throwOnUnterminated;
		}

		/// <summary>
		/// Returns null for an empty input and a possibly partial list when the input is malformed.
		/// </summary>
		public static IList<jwhkf> xhwop(string input, bool commaEndsValues = true, bool keepQuotes = false, bool throwOnUnterminated = false)
		{
			bool n;
			return mxslp(input, commaEndsValues ? idhvl : ebhhu, keepQuotes, throwOnUnterminated, out n);
		}

		/// <summary>
		/// Returns false when any part of the input was malformed; the result still holds whatever
		/// was parsed.
		/// </summary>
		public static bool iodiq(string input, out IList<jwhkf> result, bool commaEndsValues = true, bool keepQuotes = false, bool throwOnUnterminated = false)
		{
			bool n;
			result = mxslp(input, commaEndsValues ? idhvl : ebhhu, keepQuotes, throwOnUnterminated, out n);
			return !n;
		}

		/// <summary>
		/// The callback gets the pair index within the current directive and its name, and decides
		/// whether a comma ends the value or is kept in it.
		/// </summary>
		public static IList<jwhkf> mxslp(string input, Func<int, string, bool> commaEndsValue, bool keepQuotes, bool throwOnUnterminated, out bool invalid)
		{
			// counter for value position - 0 = directive
			int index;
			jwhkf directive;
			string name, value;
			xzhal parser;
			invalid = false;

			// no input, no output
			if (input.Length == 0)
			{
				// no buffer
				return null;
			}

			// prepare the return object
			var result = new List<jwhkf>();

			// init
			directive = new jwhkf();
			index = 0;
			name = null;
			value = null;
			parser = new xzhal(input, keepQuotes, throwOnUnterminated);

			// read string to the end
			while (parser.ekswu != EndOfInput)
			{
				// if we have no name
				if (name == null)
				{
					// read name
					name = parser.yjwco(NameEnd);
					// Only an unterminated quoted name yields null here, and only when throwing is
					// off.
					if (name == null)
					{
						invalid = true;
						break;
					}
					// name must be a token
					name = name.Trim();
					// Clears the value of the previous pair so the '=' case below can tell a fresh
					// name from one that already has a value.
					value = null;
				}
				else
				{
					// read value (differs by position)
					value = commaEndsValue(index, name) ? parser.yjwco(ValueOrDirectiveEnd) : parser.yjwco(ValueEnd);
					if (value == null)
					{
						invalid = true;
						break;
					}
				}

				// can we finish this directive?
				bool pending = true;
				while (pending)
				{
					switch (parser.ekswu)
					{
						case EndOfInput:
							pending = false;
							break;

						case ',':
							parser.yvmce();
							// shift up the chain
							directive.Add(new KeyValuePair<string, string>(name, value));
							result.Add(directive);

							// and chain up the result
							directive = new jwhkf();
							name = null;
							// Pair indexes restart at 0 for every new directive.
							index = 0;
							pending = false;
							break;

						case ';':
							parser.yvmce();
							// shift up the chain
							directive.Add(new KeyValuePair<string, string>(name, value));
							name = null;
							index++;
							pending = false;
							break;

						// A second '=' after a value falls through to the default case and marks
						// the input invalid.
						case '=' when value == null:
							// we got a '='
							// we had no value yet, so the value follows
							// store an empty string until it is read
							parser.yvmce();
							// Empty rather than null marks that '=' was seen, so "a=" gives an
							// empty value while "a" gives null.
							value = string.Empty;
							pending = false;
							break;

						default:
							invalid = true;
							// skip invalid directive
							parser.yjwco(ValueOrDirectiveEnd);
							break;
					}
				}
			}

			// did we finish everything?
			if (parser.ekswu == EndOfInput && name != null)
			{
				directive.Add(new KeyValuePair<string, string>(name, value));
			}

			// store last chain
			if (directive.Count > 0)
			{
				result.Add(directive);
			}

			// output result
			return result;
		}

		// array of valid characters to end value signaled by ";"
		private static readonly char[] ValueEnd = new char[] { ';' };

		// array of valid characters to end value signaled by ";" or ","
		private static readonly char[] ValueOrDirectiveEnd = new char[] { ';', ',' };

		// array of valid characters to end name
		private static readonly char[] NameEnd = new char[] { '=', ';', ',' };

		public char ekswu
		{
			get
			{
				return position >= text.Length ? EndOfInput : text[position];
			}
		}

		public char yvmce()
		{
			return position >= text.Length ? EndOfInput : text[position++];
		}

		public void auslt()
		{
			// while there is string and it is whitespace
			while (position < text.Length && IsWhitespace(text[position]))
			{
				// eat whitespace
				position++;
			}
		}

		/// <summary>
		/// Anything at or below a space, plus DEL, counts as whitespace.
		/// </summary>
		private bool IsWhitespace(char c)
		{
			// space, control
			return c <= ' ' || c == 127;
		}

		public string yjwco(char[] stopChars)
		{
			// because we are at least partially an LWS
			auslt();

			switch (ekswu)
			{
				case '"':
					// case quoted string
					// get the string and make it new stopping character
					var quoted = jyubp();
					// because there may be whitespace behind quoted string
					auslt();
					return quoted;
				// Input that ends after a separator or '=' yields an empty value rather than null.
				case EndOfInput:
					// empty value too, return empty string
					return string.Empty;
				default:
					// case token, read to space
					return zwptg(stopChars).TrimEnd();
			}
		}

		public string jyubp()
		{
			// quoted whatever
			// starts with '"'
			if (ekswu != '"')
			{
				 throw new InvalidOperationException("Not a quoted string.");
			}

			int _begin;

			if (!keepQuotes)
			{
				// skip the opening quote
				_begin = position += 1;
			}
			else
			{
				// keep the opening quote
				_begin = position++;
			}

			// start with empty value and parse it till '"'
			var beginning = _begin;

			// we're not at the end
			while (position < text.Length)
			{
				if (text[position] == '\\')
				{
					// we could have escaped character
					// skip them all
					position += 2;
					continue;
				}
				else if (text[position] == '"')
				{
					// we found other unescaped quote - end of quoted string
					// shift cursor behind closing quote and return newly found
					// string, with quotes only if they are to be kept
					return text.Substring(beginning, (keepQuotes ? (position += 1) : position++) - beginning);
				}
				position++;
			}

			// string ended even before first closing quote could be found
			// raise an exception
			if (throwOnUnterminated)
			{
				throw new InvalidOperationException("Quoted string not finished.");
			}
			else
			{
				// otherwise return null to signal that the quoted string was wrong
				return null;
			}
		}

		public string zwptg(char[] stopChars)
		{
			if (position > text.Length)
			{
				return string.Empty;
			}

			var num = position;
			while (position < text.Length)
			{
				// Stops at the first stop character without consuming it, so the caller can see
				// which separator ended the token.
				if (Array.IndexOf(stopChars, text[position]) < 0)
				{
					position++;
				}
				else
				{
					return text.Substring(num, position - num);
				}
			}
			return text.Substring(num);
		}
	}
}
