using System;

namespace Rebex;

/// <summary>
/// Provides basic positioning and reading methods over the text input.
/// </summary>
internal class StringCursor
{
	/// <summary>Defines EOF (end-of-file) character, returned by read methods when EOF is reached.</summary>
	public const char EofChar = '\xFFFF';

	/// <summary>
	/// The input text (read-only).
	/// </summary>
	public string Text { get; private set; }

	/// <summary>
	/// Get or sets the position (index) of the next read.
	/// </summary>
	public int Position
	{
		get { return m_position; }
		set
		{
			// Position may equal Text.Length, which is the end-of-text state where reads return
			// EofChar.
			if ((value < 0) || (value > Text.Length))
				throw Exceptions.CreateArgumentOutOfRangeException(nameof(Position), value, "Position is out of range.");

			m_position = value;
		}
	}

	/// <summary>
	/// Gets the number of remaining characters.
	/// </summary>
	public int Remaining => Text.Length - Position;

	/// <summary>
	/// Gets a value indicating whether the reader is already past the last character
	/// (i.e., whether the following <see cref="ReadChar"/> method would read <see cref="EofChar"/>).
	/// </summary>
	public bool Eof => Position >= Text.Length;

	/// <summary>
	/// Gets the character at the read position (without advancing the position).
	/// </summary>
	public char PeekChar => (Eof) ? EofChar : Text[Position];

	/// <summary>
	/// Set of characters treated as whitespace by every skip, token and whitespace check in this
	/// cursor.
	/// </summary>
	private readonly char[] m_whitespaces;
	private int m_position = 0;

	/// <summary>
	/// Collection of text symbols defines by the [white-space(s)](https://en.wikipedia.org/wiki/Whitespace_character#Unicode) UTF encoding standard.
	/// </summary>
	public static readonly char[] WhitespacesUsAscii = new[]
	{
		' ',    // U+0020 - Space
		'\t',    // U+0009 - Horizontal tab
		'\r',    // U+000D - Carriage return
		'\n',    // U+000A - Newline
		'\v',    // U+000B - Vertical tab
		'\f',    // U+000C - Form feed
	};

	/// <summary>
	/// Extended collection of white-space(s) to <see cref="WhitespacesUsAscii"/> defined by [UTF](https://en.wikipedia.org/wiki/Whitespace_character#Unicode) standard.
	/// </summary>
	public static readonly char[] WhitespaceUnicode = new[]
	{
		'\x0020', // @U+0020 - Space
		'\x0009', // @U+0009 - Horizontal tab
		'\x000D', // @U+000D - Carriage return
		'\x000A', // @U+000A - Newline
		'\x000B', // @U+000B - Vertical tab
		'\x000C', // @U+000C - Form feed
		'\x0085', // @U+0085 - Next line
		'\x00A0', // @U+00A0 - No Breaking Space
		'\x1680', // @U+1680 - Ogham Space Mark
		'\x2000', // @U+2000 - En Quad
		'\x2001', // @U+2001 - Em Quad
		'\x2002', // @U+2002 - Em Space
		'\x2003', // @U+2003 - En Space
		'\x2004', // @U+2004 - Three-Per-Em Space
		'\x2005', // @U+2005 - Four-Per-Em Space
		'\x2006', // @U+2006 - Six-Per-Em Space
		'\x2007', // @U+2007 - Figure Space
		'\x2008', // @U+2008 - Punctuation Space
		'\x2009', // @U+2009 - Thin Space
		'\x200A', // @U+200A - Hair Space
		'\x2028', // @U+2028 - Line Separator
		'\x2029', // @U+2029 - Paragraph Separator
		'\x202F', // @U+202F - Narrow No-Break Space
		'\x205F', // @U+205F - Medium Mathematical Space
		'\x3000', // @U+3000 - Ideographic Space
	};

	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="text">Text to read from.</param>
	public StringCursor(string text) : this(text, WhitespacesUsAscii)
	{ }

	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="text">The text to read from.</param>
	/// <param name="whitespaces">Collection of characters defining whitespace symbols.</param>
	public StringCursor(string text, char[] whitespaces)
	{
		if (text == null)
			throw new ArgumentNullException(nameof(text));

		if (whitespaces == null)
			throw new ArgumentNullException(nameof(whitespaces));

		Text = text;
		m_whitespaces = whitespaces;
	}

	/// <summary>
	/// Gets a value indicating whether the character at the current position is a whitespace.
	/// </summary>
	/// <returns>True if not at EOF and the current character is a whitespace; otherwise, false.</returns>
	public bool IsAtWhitespace()
	{
		// The Eof check must come first so that Text is never indexed at Text.Length.
		return !Eof && (Array.IndexOf(m_whitespaces, Text[Position]) >= 0);
	}

	/// <summary>
	/// Advances the position to the next non-whitespace character.
	/// </summary>
	public void SkipWhitespace()
	{
		while (!Eof && (Array.IndexOf(m_whitespaces, Text[Position]) >= 0))
		{
			Position++;
		}
	}

	/// <summary>
	/// Reads and returns the character at the current position. Advances the position to the next character.
	/// </summary>
	/// <param name="throwOnEof">Indicates whether an exception should be thrown if <see cref="Eof"/> is reached when attempting to read: true: throw exception, false: return <see cref="EofChar"/>.</param>
	/// <returns>Character read or <see cref="EofChar"/> if <see cref="Eof"/> is already reached and <paramref name="throwOnEof"/> is false.</returns>
	public char ReadChar(bool throwOnEof = false)
	{
		if (Eof)
		{
			if (throwOnEof)
				throw new TextFormatException("Unexpected EOF.");

			return EofChar;
		}

		// The post-increment returns the current character and then moves past it.
		return Text[Position++];
	}

	/// <summary>
	/// Gets a substring of desired length starting at current position and advance the position by the desired length.
	/// </summary>
	public string ReadString(int length)
	{
		// The check guarantees that Position + length stays within Text; a negative length is not
		// rejected here.
		if (length > Remaining)
			throw new TextFormatException("Unexpected EOF.");

		Position += length;
		// Position has already been advanced, so the start of the substring is found by going back
		// by length.
		return Text.Substring(Position - length, length);
	}

	/// <summary>
	/// Reads and asserts the character at the current position. Advances the position to the next character.
	/// </summary>
	/// <param name="c">Character to be read.</param>
	/// <returns>Character read (which is the same as <paramref name="c"/>).</returns>
	/// <exception cref="TextFormatException">Character at the current position is not <paramref name="c"/>.</exception>
	public char ReadExpected(char c)
	{
		// At the end of the text PeekChar is EofChar, so this fails unless c is EofChar itself.
		if (PeekChar != c)
			throw new TextFormatException("Unexpected character." + " position:" + Position);

		return ReadChar();
	}

	/// <summary>
	/// Reads and asserts the character at the current position. Advances the position to the next character.
	/// </summary>
	/// <param name="c">Collection of characters to select one from.</param>
	/// <returns>Character read (which is one of <paramref name="c"/>).</returns>
	/// <exception cref="TextFormatException">Character at the current position is not one of <paramref name="c"/>.</exception>
	public char ReadExpectedAny(params char[] c)
	{
		if (Array.IndexOf(c, PeekChar) < 0)
			throw new TextFormatException("Unexpected character." + " position:" + Position);

		return ReadChar();
	}

	/// <summary>
	/// Reads a whitespace character at the current position. Advances the position to the next character.
	/// </summary>
	/// <param name="throwOnEof">Indicates whether an exception should be thrown if end of the text is reached when attempting to read.</param>
	/// <returns>The whitespace character read or <see cref="EofChar"/>.</returns>
	/// <exception cref="TextFormatException">Character at the current position is not a whitespace.</exception>
	public char ReadWhitespace(bool throwOnEof = true)
	{
		// At the end of the text this either throws or returns EofChar depending on throwOnEof,
		// rather than reporting a missing whitespace.
		if (Eof || IsAtWhitespace())
			return ReadChar(throwOnEof);

		throw new TextFormatException("Whitespace expected.");
	}

	/// <summary>
	/// Reads the character at the current position if it is <paramref name="c"/> or a whitespace. Advances the position to the next character.
	/// </summary>
	/// <param name="c">Expected character.</param>
	/// <param name="throwOnEof">Indicates whether an exception should be thrown if end of the text is reached when attempting to read.</param>
	/// <returns>The character read or <see cref="EofChar"/>.</returns>
	/// <exception cref="TextFormatException">Character at the current position is neither <paramref name="c"/> nor a whitespace.</exception>
	public char ReadExpectedOrWhitespace(char c, bool throwOnEof = true)
	{
		if (Eof || PeekChar == c || IsAtWhitespace())
			return ReadChar(throwOnEof);

		throw new TextFormatException("Unexpected character." + " position:" + Position);
	}

	/// <summary>
	/// Reads and returns a token (string without whitespace characters).
	/// The position will be advanced to the first whitespace behind the returned text (or to the end of the text).
	/// </summary>
	/// <param name="skipWhitespace">Indicates whether whitespace following the token should be skipped as well.</param>
	/// <returns>The token (without whitespace characters), or an empty string if there is none.</returns>
	public string ReadToken(bool skipWhitespace = false)
	{
		// A token is any run of non-whitespace characters, so punctuation is included; e.g. "ab,c
		// d" yields "ab,c".
		var start = Position;
		while (!Eof && !IsAtWhitespace())
		{
			Position++;
		}

		var end = Position;

		if (skipWhitespace)
			SkipWhitespace();

		// When already at whitespace or at the end this returns empty, even if whitespace was
		// skipped afterwards.
		if (start == end)
			return string.Empty;

		return Text.Substring(start, end - start);
	}

	/// <summary>
	/// Reads and returns the characters until any of the provided delimiters (or the end of the text) is reached.
	/// The position will be advanced to the delimiter.
	/// </summary>
	/// <param name="delimiters">Characters that end the read text.</param>
	/// <returns>Characters read, or an empty string if there are none.</returns>
	public string ReadUntil(params char[] delimiters)
	{
		if (delimiters == null)
			throw new ArgumentNullException(nameof(delimiters));

		var start = Position;
		// The delimiter itself is not consumed; the position is left on it.
		while (!Eof && Array.IndexOf(delimiters, Text[Position]) < 0)
		{
			Position++;
		}

		if (start == Position)
			return string.Empty;

		return Text.Substring(start, Position - start);
	}

	/// <summary>
	/// Reads and parses a decimal number (integer).
	/// </summary>
	/// <param name="max">Maximum number of digits to read.</param>
	/// <param name="defaultValue">Value to return when there is no digit at the current position.</param>
	/// <returns>The number.</returns>
	/// <exception cref="ArgumentOutOfRangeException">Invalid <paramref name="max"/>.</exception>
	/// <exception cref="TextFormatException">No number found at the current position and no <paramref name="defaultValue"/> specified.</exception>
	public int ReadNumber(int? max = null, int? defaultValue = null)
	{
		// No limit means digits are read until a non-digit; a long run of digits can overflow and
		// make int.Parse throw.
		var index = max ?? int.MaxValue;
		if (index <= 0)
			throw Exceptions.CreateArgumentOutOfRangeException(nameof(max), max, "Maximum number of digits must be positive.");

		var start = Position;

		for (var i = 0; i < index; i++)
		{
			// Only ASCII '0'–'9' count, so int.Parse below only ever sees ASCII digits.
			if ((Eof) ||
				(Text[Position] < '0') ||
				(Text[Position] > '9'))
			{
				break;
			}

			Position++;
		}

		// Nothing is consumed in this case, so the position stays at start.
		if (start == Position)
		{
			if (defaultValue.HasValue)
				return defaultValue.Value;

			throw new TextFormatException("Invalid number format.");
		}

		return int.Parse(Text.Substring(start, Position - start));
	}

	/// <summary>
	/// Reads the decimal (numeric/number) text of a fixed length and returns it's value.
	/// </summary>
	/// <param name="count">Number of characters to read.</param>
	/// <param name="allowLeadingSpaces">
	/// Indicates whether to accept spaces before the first digit (right-justified representation).
	/// </param>
	/// <returns>Read number.</returns>
	/// <exception cref="TextFormatException">Unexpected EOF or invalid character.</exception>
	public int ReadNumber(int count, bool allowLeadingSpaces = false)
	{
		// Exactly count characters are consumed, and on failure the position is left unchanged
		// because it is only updated at the end.
		if (count > Remaining)
			throw new TextFormatException("Unexpected EOF.");

		var pos = Position;
		var leading = true;
		var value = 0;

		for (var i = 0; i < count; i++)
		{
			// Spaces are accepted only before the first digit, e.g. " 42" with count 3 gives 42,
			// while "4 2" throws.
			if (leading && allowLeadingSpaces && Text[pos] == ' ')
			{
				pos++;
			}
			else
			{
				if (Text[pos] < '0' || Text[pos] > '9')
					throw new TextFormatException("Invalid number format.");

				value *= 10;
				value += Text[pos++] - '0';
				leading = false;
			}
		}

		// An all-space field yields 0.
		Position = pos;
		return value;
	}

	/// <summary>
	/// Reads and parses a year, either as a two digit number or as a four digit number. Typically used for date time parsing.
	/// </summary>
	/// <param name="turnPoint">Two digit years below this value are mapped to 20xx, other two digit years to 19xx.</param>
	/// <returns>Number read.</returns>
	/// <exception cref="TextFormatException">Date format is not valid.</exception>
	public int ReadTwoDigitYear(int turnPoint)
	{
		// Exactly two digits are required here; a single digit followed by another character
		// throws.
		var value = ReadNumber(2);
		// char.IsDigit also accepts non-ASCII digits, but the ReadNumber call that follows accepts
		// only ASCII ones and throws otherwise.
		if (char.IsDigit(PeekChar))
		{
			// four digit year
			value *= 100;
			// E.g. "2023" gives 20 * 100 + 23 = 2023.
			value += ReadNumber(2);
			return value;
		}

		// E.g. with turnPoint 80, "79" gives 2079 and "80" gives 1980; the inline ranges assume
		// that turnPoint.
		if (value < turnPoint)
		{
			// 00..79 -> 2000..2079
			value += 2000;
		}
		else
		{
			// 80..99 -> 1980..1999
			value += 1900;
		}

		return value;
	}

	/// <summary>
	/// Reads a time zone offset, either as a signed or unsigned hours and minutes value (e.g., +0100, -01:00)
	/// or as up to three numeric characters that are parsed as a time span.
	/// </summary>
	/// <returns>Time span with definition of time zone.</returns>
	/// <exception cref="TextFormatException">Unexpected EOF or invalid time span.</exception>
	public TimeSpan ReadPosixTimeSpan()
	{
		if (Eof)
			throw new TextFormatException("Unexpected EOF.");

		// A leading sign or digit selects the hours-and-minutes form; anything else falls through
		// to the short numeric form below.
		if ((PeekChar == '+') || (PeekChar == '-') || char.IsDigit(PeekChar))
		{
			var negate = (PeekChar == '-');
			// The sign is skipped here so that ReadNumber only sees digits.
			if (!char.IsDigit(PeekChar))
				Position++;

			var hh = ReadNumber(2);
			// The colon is optional, so both "+0130" and "+01:30" give 1:30.
			if (PeekChar == ':')
				Position++;

			var mm = ReadNumber(2);

			// Only the ranges are checked; the sign does not affect them, so "-2359" is accepted.
			if ((hh > 23) || (mm > 59))
				throw new TextFormatException("Time span not valid.");

			var span = new TimeSpan(hh, mm, 0);
			return (negate) ? span.Negate() : span;
		}

		int i = Position;
		// At most three characters are examined, and the position does not move past a character
		// that is not a number.
		for (int st = 0; st < 3; st++)
		{
			if (Eof)
				break;

			// char.IsNumber accepts more than ASCII digits, which TimeSpan.Parse may then reject.
			if (char.IsNumber(PeekChar))
				Position++;
		}

		// If no character was consumed, the substring is empty and TimeSpan.Parse throws a
		// FormatException rather than a TextFormatException.
		return TimeSpan.Parse(Text.Substring(i, Position - i));
	}
}
