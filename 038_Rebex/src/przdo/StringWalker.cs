using System;

namespace przdo
{
	/// <summary>
	/// Provides access to a fragment of a string for reading in a manner similar to a stream. As you read a character from the fragment,
	/// <see cref="Position"/> is advanced by 1.
	/// </summary>
	internal class StringWalker
	{
		/// <summary>
		/// The string is being walked on.
		/// </summary>
		public string Text
		{
			get
			{
				return text;
			}
			private set
			{
				text = value;
			}
		}

		public int Position
		{
			get
			{
				return position;
			}
			set
			{
				// Position may equal Text.Length, which is the end-of-string state; anything
				// beyond that is rejected.
				if (value < 0 || value > this.Text.Length)
				{
					throw khwxb.sirmd(bg.ck(22062), value, bg.ck(20859));
				}
				position = value;
			}
		}

		public int Remaining
		{
			get
			{
				return this.Text.Length - this.Position;
			}
		}

		public bool IsAtEnd
		{
			get
			{
				return this.Position >= this.Text.Length;
			}
		}

		public char Current
		{
			get
			{
				if (!this.IsAtEnd)
				{
					return this.Text[this.Position];
				}
				// Reading past the end returns this marker rather than throwing, so callers
				// compare against EndOfString.
				return StringWalker.EndOfString;
			}
		}

		/// <summary>
		/// Constructs the navigator.
		/// </summary>
		/// <param name="str">The string to be navigated. The reference to <paramref name="str"/> is copied.</param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="str"/> is <see langword="null"/>.
		/// </exception>
		/// <remarks>This constructor treats the characters in <see cref="CommonWhitespace"/> as whitespace.</remarks>
		public StringWalker(string str) : this(str, CommonWhitespace)
		{
		}

		/// <summary>
		/// Constructs the navigator.
		/// </summary>
		/// <param name="str">The string to be navigated. The reference to <paramref name="str"/> is copied.</param>
		/// <param name="whitespace">The characters to be treated as whitespace.</param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="str"/> is <see langword="null"/>. -or- <paramref name="whitespace"/> is <see langword="null"/>.
		/// </exception>
		public StringWalker(string str, char[] whitespace)
		{
			if (str == null)
			{
				throw new ArgumentNullException(bg.ck(23841));
			}
			if (whitespace == null)
			{
				throw new ArgumentNullException(bg.ck(19897));
			}
			Text = str;
			this.whitespace = whitespace;
		}

		/// <summary>
		/// Gets a value indicating whether the current character is whitespace, that is, it belongs to the list of
		/// characters in <see cref="whitespace"/>.
		/// </summary>
		/// <returns><see langword="true"/> if the current character is whitespace; <see langword="false"/> otherwise.</returns>
		/// <remarks>
		/// Returns <see langword="false"/> if there are no more characters in the string following the current position.
		/// </remarks>
		public bool IsWhitespace()
		{
			// The linear search costs up to 25 comparisons per character with AllWhitespace.
			return !this.IsAtEnd && Array.IndexOf(whitespace, this.Text[this.Position]) >= 0;
		}

		public void SkipWhitespace()
		{
			while (!this.IsAtEnd && this.IsWhitespace())
			{
				this.Position++;
			}
		}

		/// <summary>
		/// Returns the current character in the string being navigated, and advances the current position by one character.
		/// </summary>
		/// <param name="throwAtEnd">Specifies whether to throw <see cref="jrnic"/> if the current position is at the end of the string.
		/// </param>
		/// <returns>
		/// The current character in the string being navigated if the current position is not at the end of the string.
		/// <see cref="StringWalker.EndOfString"/> if
		/// <paramref name="throwAtEnd"/> is <see langword="false"/> and the current position is at the end of the string.
		/// </returns>
		/// <exception cref="jrnic">
		/// The current position is at the end of the string and <paramref name="throwAtEnd"/> is <see langword="true"/>.
		/// </exception>
		public char Read(bool throwAtEnd = false)
		{
			if (this.IsAtEnd)
			{
				if (throwAtEnd)
				{
					throw new jrnic(bg.ck(19877));
				}
				return StringWalker.EndOfString;
			}
			// Returns the character at the old position, then advances by one.
			return this.Text[this.Position++];
		}

		/// <summary>
		/// Advances the <see cref="Position"/> for the specified amount of characters.
		/// </summary>
		/// <param name="count">How many characters to advance.</param>
		/// <returns>The skipped characters.</returns>
		/// <exception cref="jrnic">
		/// There are less then the number of characters specified remaining in the string that is being walked on.
		/// </exception>
		public string Take(int count)
		{
			// A negative count is not caught here; the Position setter rejects it only when the
			// result drops below zero.
			if (count > this.Remaining)
			{
				throw new jrnic(bg.ck(19877));
			}
			this.Position += count;
			return this.Text.Substring(this.Position - count, count);
		}

		/// <summary>
		/// Throws a <see cref="jrnic"/> exception if the current character in the string
		/// being navigated does not match the specified parameter; otherwise it returns
		/// that character and advances the current position by one character.
		/// </summary>
		/// <param name="expected">The character to match.</param>
		/// <returns>The next character in the string being navigated.</returns>
		/// <exception cref="jrnic">
		/// The current character does not match the specified parameter. -or- The current position is at the
		/// end of the string.
		/// </exception>
		public char Expect(char expected)
		{
			// At the end Current is EndOfString, so the check fails unless expected is that same
			// character.
			if (this.Current != expected)
			{
				throw new jrnic(roihn.ihwnc(bg.ck(19034), this.Position));
			}
			return this.Read(false);
		}

		/// <summary>
		/// Throws a <see cref="jrnic"/> exception if the current character in the string
		/// being navigated does not match any of the specified parameters; otherwise it returns
		/// that character and advances the current position by one character.
		/// </summary>
		/// <param name="expected">List of characters, one of which has to match.</param>
		/// <returns>The next character in the string being navigated.</returns>
		/// <exception cref="jrnic">
		/// The current character does not match any of the specified parameters. -or- The current position
		/// is at the end of the string.
		/// </exception>
		public char ExpectAny(params char[] expected)
		{
			if (Array.IndexOf(expected, this.Current) < 0)
			{
				throw new jrnic(roihn.ihwnc(bg.ck(19034), this.Position));
			}
			return this.Read(false);
		}

		/// <summary>
		/// Reads one whitespace character as determined by <see cref="IsWhitespace"/>.
		/// </summary>
		/// <param name="throwAtEnd">Specifies whether to throw <see cref="jrnic"/> if the current position is at the end of the string.
		/// </param>
		/// <exception cref="jrnic">
		/// The current character is not whitespace, or the current position is at the end of the string
		/// and <paramref name="throwAtEnd"/> is <see langword="true"/>.
		/// </exception>
		/// <seealso cref="IsWhitespace"/>
		public char ReadWhitespace(bool throwAtEnd = true)
		{
			// At the end the whitespace check is skipped, so whether it throws depends only on
			// throwAtEnd.
			if (!this.IsAtEnd && !this.IsWhitespace())
			{
				throw new jrnic(bg.ck(19068));
			}
			return this.Read(throwAtEnd);
		}

		/// <summary>
		/// Reads one character which has to be either the specified character or whitespace.
		/// </summary>
		/// <param name="expected">The character to match.</param>
		/// <param name="throwAtEnd">Specifies whether to throw <see cref="jrnic"/> if the current position is at the end of the string.
		/// </param>
		/// <exception cref="jrnic">
		/// The current character is neither the specified character nor whitespace, or the current position is at the end
		/// of the string and <paramref name="throwAtEnd"/> is <see langword="true"/>.
		/// </exception>
		public char ReadCharOrWhitespace(char expected, bool throwAtEnd = true)
		{
			if (!this.IsAtEnd && this.Current != expected && !this.IsWhitespace())
			{
				throw new jrnic(roihn.ihwnc(bg.ck(19034), this.Position));
			}
			return this.Read(throwAtEnd);
		}

		/// <summary>
		/// Advances the current position until it is at the end of the string or <see cref="IsWhitespace"/> returns
		/// <see langword="true"/>, and returns the skipped characters.
		/// </summary>
		/// <param name="skipWhitespace">Specifies whether to skip the whitespace following the returned characters.</param>
		/// <returns>The characters that were skipped.</returns>
		/// <seealso cref="IsWhitespace"/>
		public string ReadToWhitespace(bool skipWhitespace = false)
		{
			int start = this.Position;
			while (!this.IsAtEnd && !this.IsWhitespace())
			{
				this.Position++;
			}
			// end is recorded before trailing whitespace is skipped, so that whitespace never
			// appears in the result.
			int end = this.Position;
			if (skipWhitespace)
			{
				this.SkipWhitespace();
			}
			if (start != end)
			{
				return this.Text.Substring(start, end - start);
			}
			return string.Empty;
		}

		/// <summary>
		/// Advances the current position until it is at the end of the string or the current character matches one of the
		/// arguments, and returns the skipped characters.
		/// </summary>
		/// <param name="stopChars">Characters to search for and not skip.</param>
		/// <returns>The characters that were skipped.</returns>
		public string ReadUntilAny(params char[] stopChars)
		{
			if (stopChars == null)
			{
				throw new ArgumentNullException(bg.ck(21889));
			}
			int start = this.Position;
			while (!this.IsAtEnd && Array.IndexOf(stopChars, this.Text[this.Position]) < 0)
			{
				this.Position++;
			}
			if (start != this.Position)
			{
				return this.Text.Substring(start, this.Position - start);
			}
			return string.Empty;
		}

		public int ReadNumber(int? maxDigits = default(int?), int? defaultValue = default(int?))
		{
			// maxDigits limits the number of digits read, not the value. int.Parse can still
			// overflow when more than 9 digits are allowed.
			int maxValue = maxDigits ?? 2147483647;
			if (maxValue <= 0)
			{
				throw khwxb.sirmd(bg.ck(18963), maxDigits, bg.ck(18969));
			}
			int start = this.Position;
			int digits = 0;
			while (digits < maxValue && !this.IsAtEnd && this.Text[this.Position] >= '0' && this.Text[this.Position] <= '9')
			{
				this.Position++;
				digits++;
			}
			// No digits were read. defaultValue is returned without moving the position.
			if (start == this.Position)
			{
				if (defaultValue == null)
				{
					throw new jrnic(bg.ck(19007));
				}
				return defaultValue.Value;
			}
			return int.Parse(this.Text.Substring(start, this.Position - start));
		}

		public int ReadDigits(int count, bool allowLeadingSpaces = false)
		{
			// count includes any leading spaces, so " 7" with count 2 yields 7 and consumes both
			// characters.
			if (count > this.Remaining)
			{
				throw new jrnic(bg.ck(19877));
			}
			int index = this.Position;
			int num = 0;
			bool leading = true;
			for (int i = 0; i < count; i++)
			{
				// Spaces are skipped only before the first digit; a space after a digit is
				// rejected as a non-digit.
				if (leading && allowLeadingSpaces && this.Text[index] == ' ')
				{
					index++;
				}
				else
				{
					if (this.Text[index] < '0' || this.Text[index] > '9')
					{
						throw new jrnic(bg.ck(19007));
					}
					// Accumulates the digits in decimal, most significant first: "07" gives 0,
					// then 7.
					num = 10*num + (int) (this.Text[index++] - '0');
					leading = false;
				}
			}
			this.Position = index;
			return num;
		}

		public int ReadYear(int pivot)
		{
			int num = this.ReadDigits(2, false);
			// A third digit after two means a four-digit year, so "2024" becomes 20*100 + 24.
			if (roihn.lmrca(this.Current))
			{
				num *= 100;
				num += this.ReadDigits(2, false);
			}
			else if (num < pivot)
			{
				num += 2000;
			}
			else
			{
				num += 1900;
			}
			return num;
		}

		/// <summary>
		/// Reads a time zone offset, either numeric with an optional sign and colon, or a name of up to three characters.
		/// </summary>
		public TimeSpan ReadTimeZoneOffset()
		{
			if (this.IsAtEnd)
			{
				throw new jrnic(bg.ck(19877));
			}
			if (this.Current == '+' || this.Current == '-' || roihn.lmrca(this.Current))
			{
				bool negative = this.Current == '-';
				// A leading sign is consumed; a bare digit is kept as the first hour digit.
				if (!roihn.lmrca(this.Current))
				{
					this.Position++;
				}
				int hours = this.ReadDigits(2, false);
				// The colon is optional, so both "+0530" and "+05:30" parse the same way.
				if (this.Current == ':')
				{
					this.Position++;
				}
				int minutes = this.ReadDigits(2, false);
				// Limits the offset to 23:59 either way, with an exact two-digit hour and minute.
				if (hours > 23 || minutes > 59)
				{
					throw new jrnic(bg.ck(18985));
				}
				TimeSpan timeSpan = new TimeSpan(hours, minutes, 0);
				if (negative)
				{
					return timeSpan.Negate();
				}
				return timeSpan;
			}
			int start = this.Position;
			// Scans at most three characters. A character rejected by onrvj does not advance, yet
			// still uses up one of the three iterations.
			for (int i = 0; i < 3 && !this.IsAtEnd; i++)
			{
				if (roihn.onrvj(this.Current))
				{
					this.Position++;
				}
			}
			return roihn.glgwj(this.Text.Substring(start, this.Position - start));
		}

		/// <summary>
		/// A set of the common whitespace characters.
		/// </summary>
		public static readonly char[] CommonWhitespace = new char[]
		{
			' ',
			'\t',
			'\r',
			'\n',
			'\v',
			'\f'
		};

		/// <summary>
		/// A set of the all whitespace characters.
		/// </summary>
		public static readonly char[] AllWhitespace = new char[]
		{
			' ',
			'\t',
			'\r',
			'\n',
			'\v',
			'\f',
			'\u0085',
			'\u00a0',
			'\u1680',
			'\u2000',
			'\u2001',
			'\u2002',
			'\u2003',
			'\u2004',
			'\u2005',
			'\u2006',
			'\u2007',
			'\u2008',
			'\u2009',
			'\u200a',
			'\u2028',
			'\u2029',
			'\u202f',
			'\u205f',
			'\u3000'
		};

		/// <summary>
		/// The character returned at the end of the string.
		/// </summary>
		public const char EndOfString = '\uffff';

		/// <summary>
		/// The characters treated as whitespace.
		/// </summary>
		private readonly char[] whitespace;

		private int position;

		private string text;
	}
}
