using System;
using Debug = System.Diagnostics.Debug;
using StringBuilder = System.Text.StringBuilder;
using Rebex.TerminalEmulation;

namespace idwzl
{

	/// <summary>
	/// Represents text containing wide ('TerminalCell.RightHalfOfWideChar' bear in mind) Unicode characters in its original form.
	/// </summary>
	/// <remarks>
	/// All operations do not exceed the original boundaries.
	/// </remarks>
	internal struct WideCharText
	{
		/// <summary>
		/// Gets a value of the empty <see cref="WideCharText"/>.
		/// </summary>
		public static readonly WideCharText Empty;

		/// <summary>
		/// Retrieves the number of characters in this wide-char text.
		/// </summary>
		public int Length
		{
			get { return length; }
		}

		/// <summary>
		/// Contains referenced values.
		/// </summary>
		private Rebex.TerminalEmulation.TerminalCell[] cells;

		/// <summary>
		/// Contains an offset of the current text within whole <see cref="cells"/>.
		/// </summary>
		private int start;

		/// <summary>
		/// Contains a character count of the current text.
		/// </summary>
		private int length;

		/// <summary>
		/// Creates a new instance of the <see cref="WideCharText"/> structure with preconfigured values.
		/// </summary>
		/// <param name="data">Array of <see cref="TerminalCell"/> objects representing text characters.</param>
		/// <param name="offset"><paramref name="data"/> offset.</param>
		/// <param name="count">Number of characters.</param>
		public WideCharText(Rebex.TerminalEmulation.TerminalCell[] data, int offset, int count)
		{
			// The constructor checks nothing, so offset and count must already lie within data;
			// the other members rely on that.
			cells = data; start = offset; length = count;
		}

		/// <summary>
		/// Retrieves a character at the given index.
		/// </summary>
		/// <param name="offset">Zero-based character index.</param>
		/// <returns>A <see cref="TerminalCell"/> object at the <paramref name="offset"/> position.</returns>
		public Rebex.TerminalEmulation.TerminalCell this[int offset]
		{
			get
			{
				// Bounds are relative to this view, not to the whole cell array, so index 0 is the
				// cell at start.
				if (offset < 0 || offset >= length)
					throw zezvl.qwuoi("offset", offset, "Offset is out of range of valid values.");
				return cells[start + offset];
			}
		}

		/// <summary>
		/// Determines whether this <see cref="WideCharText"/> object represents a substring of a given array.
		/// </summary>
		public bool IsPartOf(Rebex.TerminalEmulation.TerminalCell[] array) { return object.ReferenceEquals(cells, array); }

		/// <summary>
		/// Copies data to an array.
		/// </summary>
		public void CopyTo(Rebex.TerminalEmulation.TerminalCell[] array, int offset, int count)
		{
			if (offset < 0 || offset >= array.Length)
				throw zezvl.qwuoi("offset", offset, "Offset is out of range of valid values.");
			// Count is limited by the view length, but copying always begins at start, so only a
			// leading part of the view can be copied.
			if (count < 0 || count > length || offset + count > array.Length)
				throw zezvl.qwuoi("count", count, "Count is out of range of valid values.");
			Array.Copy(cells, start, array, offset, count);
		}

		/// <summary>
		/// Retrieves substring.
		/// </summary>
		public WideCharText Substring(int offset, int count)
		{
			// Returning the same value avoids a new view when the whole text is requested.
			if (offset == 0 && count == length) return this;
			// A count past the end is clipped rather than rejected: with length 5, Substring(3,
			// 10) yields 2 cells.
			int available = length - offset;
			// special bounds validation
			if (offset < 0 || available < 0)
				throw zezvl.qwuoi("offset", offset, "Offset is out of range of valid values.");
			return new WideCharText(cells, start + offset, System.Math.Min(count, available));
		}
		
		/// <summary>
		/// Determines if this wide-char text substring starts with a specified text.
		/// </summary>
		/// <param name="value">Text to compare with.</param>
		/// <returns><c>true</c> when the texts are matching otherwise <c>false</c>.</returns>
		public bool StartsWith(string value)
		{
			// an empty value always matches
			if (value.Length == 0) return true;
			// The value is known to be non-empty here, so an empty view cannot match it.
			if (length == 0) return false;
			// the first char
			if (__indexOf(value[0], start, start + 1) < 0)
				return false; // not found
			// MatchesAt needs this out argument, but StartsWith has no later search position to
			// resume from.
			int lookupOffset; // N/A
			int last = start + length;
			// there is a "first" char, do find others
			return MatchesAt(value, start, last, out lookupOffset);
		}

		/// <summary>
		/// Retrieves the position of the first-appearance of the starting character, and all the rest.
		/// </summary>
		/// <param name="value">Text to compare with.</param>
		/// <returns>Index of the first-appearance of <paramref name="value"/> within the current wide-char text substring.</returns>
		public int IndexOf(string value)
		{
			if (value.Length == 0) return 0;
			if (length == 0) return -1;
			int last = start + length;
			int index = start;
			for (; ; )
			{
				// starting char lookup
				index = __indexOf(value[0], index, last);
				if (index < 0) return -1; // not found
				// successful lookup have been done, there is a "first" char, do find others
				int lookupOffset;
				if (MatchesAt(value, index, last, out lookupOffset))
					return index - start;
				// The resume point is where value[0] was seen again during a failed match; without
				// it the loop could go back over cells already scanned or stop on the same index
				// for ever.
				if (lookupOffset > index) index = lookupOffset; else index++; // move on in the meanwhile
			}
		}

		/// <summary>
		/// Compares the current normal or wide-char text with a another.
		/// </summary>
		/// <param name="value">Text to compare with.</param>
		/// <param name="offset">The starting index in the cells.</param>
		/// <param name="last">The last processed index (exclusive).</param>
		/// <param name="lookupOffset">If returned value is <c>false</c> then <paramref name="lookupOffset"/> is an index at which the search lookup can continue.</param>
		/// <returns><c>true</c> if all the data is matching otherwise <c>false</c>.</returns>
		internal bool MatchesAt(string value, int offset, int last, out int lookupOffset)
		{
			lookupOffset = -1;
			int valueIndex = 0; // value offset
			// Cells marked as the right half of a wide character are skipped, so one wide
			// character uses two cells but counts as one character of value.
			for (int i = offset; i < last; i++)
			{
				// This is checked before reading a cell, so a match that ends on the last cell
				// before last is reported by the check after the loop.
				if (valueIndex == value.Length) return true; // all chars matching
				Rebex.TerminalEmulation.TerminalCell cell = cells[i];
				if (!cell.RightHalfOfWideChar)
				{
					// basic move on lookup
					if (lookupOffset <= offset && cell.Character == value[0])
						lookupOffset = i;
					if (cell.Character != value[valueIndex++])
					{
						// hack: fallback execution to perform matching against a secondary surrogate character
						if (valueIndex == 1 && UnicodeChar.IsLowSurrogate(value[0]))
						{
							UnicodeChar ch = cell.hqpju;
							if (ch.LowSurrogate == value[0])
								continue; // hack success
						}
						return false;
					}
					else
					{
						UnicodeChar ch = cell.hqpju;
						// A surrogate cell covers two chars of value, Character and then
						// LowSurrogate, so valueIndex advances twice for one cell.
						if (ch.IsSurrogatePair)
						{ // surrogate pair found
							if (valueIndex == value.Length) return true; // all chars matching
							if (cell.hqpju.LowSurrogate != value[valueIndex++])
								return false;
						}
					}
				}
			}
			// True only when every char of value was matched before reaching last; running out of
			// cells gives false.
			return valueIndex == value.Length;
		}

		/// <summary>
		/// Reports the index of the first occurrence of the specified low surrogate or the normal character.
		/// </summary>
		/// <param name="value">The searched character or low surrogate.</param>
		/// <param name="offset">The starting processing index in the string.</param>
		/// <param name="last">The last processing character (exclusive).</param>
		private int __indexOf(char value, int offset, int last)
		{
			// A low surrogate is matched against the second half of a cell's pair, because
			// Character returns only the high half.
			if (UnicodeChar.IsLowSurrogate(value))
			{
				for (int i = offset; i < last; i++)
					if (!cells[i].RightHalfOfWideChar)
						if (cells[i].hqpju.LowSurrogate == value)
							return i; // found
			}
			else
			{
				for (int i = offset; i < last; i++)
					if (!cells[i].RightHalfOfWideChar && cells[i].Character == value)
						return i; // found
			}
			return -1; // not found
		}

		/// <summary>
		/// Returns the current text substring.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// An empty view returns without creating a StringBuilder.
			return length == 0 ? string.Empty : __toString();
		}

		/// <summary>
		/// Performs the <see cref="ToString"/> method.
		/// </summary>
		private string __toString()
		{
			StringBuilder builder = new StringBuilder();
			int count	= length;
			int index	= start;
			int last = index + count;
			for (int i = index; i < last; i++)
			{
				// Right halves of wide characters are left out, so each wide character appears
				// once in the text.
				if (!cells[i].RightHalfOfWideChar)
					ryheg.mvjad(builder, cells[i].hqpju);
			}
			return builder.ToString();
		}

	}
}
