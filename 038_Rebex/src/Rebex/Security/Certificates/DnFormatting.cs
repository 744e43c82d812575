/*
 * Defines the exceptions for distinguished name parsing and formatting, plus QuotedStringRange,
 * which locates quoted sections of a string so callers can test whether an index lies inside
 * quotes. Ranges are found one after another. GetRange finds the first pair of unescaped quotes
 * from a start index, and GetNextRange resumes after the closing quote, returning null once no
 * quote remains.
 */
using System;

namespace Rebex.Security.Certificates
{
	internal class DnParserException : Exception
	{
		public DnParserException(string message)
			: base(message)
		{ }

		public DnParserException(string message, Exception inner)
			: base(message, inner)
		{ }
	}

	internal class QuotedStringRange
	{
		private int _beginIndex;
		private int _endIndex;

		public static QuotedStringRange GetRange(string dataString, int startIndex)
		{
			int beginQuote = GetStringQuote(dataString, startIndex);
			if (beginQuote < 0)
			{
				// string does not have any quotes
				return null;
			}

			int endQuote;
			QuotedStringRange instance = new QuotedStringRange();
			instance._beginIndex = beginQuote;
			// A missing closing quote makes GetStringQuote return -1, which fails the endQuote <=
			// beginQuote check and throws.
			instance._endIndex = endQuote = GetStringQuote(dataString, beginQuote + 1);

			if (endQuote <= beginQuote)
				throw new DnParserException("Provided data string is not in correct format, unclosed string quotes found.");

			return instance;
		}

		private static int GetStringQuote(string dataString, int startIndex)
		{
			if (startIndex >= dataString.Length)
			{
				return -1;
			}

			int position = startIndex;

			// Escaped quotes are skipped: one preceded by a backslash is stepped over by one
			// character, and a doubled quote by two. For example, in x="a""b" the opening quote is
			// at 2. The search from 3 finds 4, skips the pair to 6, and stops at the last
			// character, 7, giving the range 2..7.
			while (true)
			{
				position = dataString.IndexOf('"', position);

				if (position >= 0)
				{
					// A quote at index 0 has nothing before it, so it is accepted without checking
					// whether a second quote follows.
					if (position == 0)
						break;

					if (position == dataString.Length - 1 && !IsRfcEscape(dataString, position))
						break;

					if (IsMicrosoftEscape(dataString, position) || IsRfcEscape(dataString, position))
					{
						if (IsRfcEscape(dataString, position))
							position++;

						else if (IsMicrosoftEscape(dataString, position))
							position += 2;

						else
							throw new DnParserException("This is ");

						if (position >= dataString.Length)
							return -1;

						continue;
					}
				}

				break;
			}

			return position;
		}

		private static bool IsRfcEscape(string dataString, int quoteIndex)
		{
			// rfc says if your inner string uses " char, it needs to be escaped with '\'
			int checkIndex = quoteIndex - 1;
			return checkIndex >= 0 && dataString[checkIndex] == '\\';
		}

		private static bool IsMicrosoftEscape(string dataString, int quoteIndex)
		{
			// microsoft escapes quotes with two quote chars ("")
			int checkIndex = quoteIndex + 1;
			return checkIndex < dataString.Length && dataString[checkIndex] == '"';
		}

		/// <summary>
		/// Both quote positions count as inside the range.
		/// </summary>
		public bool IsInRange(int index)
		{
			return _beginIndex <= index && index <= _endIndex;
		}

		public bool IsIndexAfterRange(int index)
		{
			return _endIndex < index;
		}

		public QuotedStringRange GetNextRange(string dataString)
		{
			return GetRange(dataString, _endIndex + 1);
		}
	}

	internal class DnFormatterException : Exception
	{
		public DnFormatterException(string message)
			: base(message)
		{ }

		public DnFormatterException(string message, Exception inner)
			: base(message, inner)
		{ }
	}
}
