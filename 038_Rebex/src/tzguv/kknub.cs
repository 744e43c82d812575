/*
 * Finds double-quoted spans in a string, skipping quotes escaped by a backslash or doubled, and
 * lets a caller test positions against a span and walk on to the next one.
 */
using Rebex.Security.Certificates;

namespace tzguv
{
	internal class kknub
	{
		private int start;

		private int end;

		public static kknub kbrku(string text, int startIndex)
		{
			int quoteIndex = FindQuote(text, startIndex);
			if (quoteIndex < 0)
			{
				return null;
			}
			kknub result = new kknub
			{
				start = quoteIndex,
				end = FindQuote(text, quoteIndex + 1)
			};
			if (result.end > result.start)
			{
				return result;
			}
			// Reached when an opening quote exists but FindQuote finds no closing one and returns
			// -1.
			throw new DnParserException("Provided data string is not in correct format, unclosed string quotes found.");
		}

		private static int FindQuote(string text, int index)
		{
			if (index >= text.Length)
			{
				return -1;
			}
			int position = index;
			while (true)
			{
				position = text.IndexOf('"', position);
				// A quote at index 0 is always taken, and one at the last index is taken unless
				// escaped; otherwise escaped quotes are skipped by one and doubled ones by two.
				// Example: in x="a\"b" the opening quote is at 2, the escaped one at 5 is skipped,
				// and 7 closes the span.
				if (position >= 0 && position != 0 && (position != text.Length - 1 || IsEscaped(text, position)) && (IsDoubled(text, position) || IsEscaped(text, position)))
				{
					if (IsEscaped(text, position))
					{
						position++;
					}
					else
					{
						if (!IsDoubled(text, position))
						{
							throw new DnParserException("This is ");
						}
						position += 2;
					}
					if (position < text.Length)
					{
						continue;
					}
					break;
				}
				return position;
			}
			return -1;
		}

		private static bool IsEscaped(string text, int index)
		{
			int previous = index - 1;
			if (previous >= 0)
			{
				return text[previous] == '\\';
			}
			return false;
		}

		private static bool IsDoubled(string text, int index)
		{
			int next = index + 1;
			if (next < text.Length)
			{
				return text[next] == '"';
			}
			return false;
		}

		public bool xvgdt(int position)
		{
			if (start <= position)
			{
				return position <= end;
			}
			return false;
		}

		public bool hfsbb(int position)
		{
			return end < position;
		}

		public kknub fzbls(string text)
		{
			return kbrku(text, end + 1);
		}
	}
}
