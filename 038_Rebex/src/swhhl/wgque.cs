/*
 * Represents a read-only window of a string by source, start and length, so substrings can be
 * passed around and sliced again without copying characters. Constructors and slicing check
 * bounds, and only ToString copies text out.
 */
using System;

namespace swhhl
{
	internal struct wgque
	{
		[tzqds]
		private static wgque empty = new wgque(string.Empty);
		public static wgque cnnhy => empty;

		#region Props / ctor

		[tzqds]
		private string source;
		[tzqds]
		private int start;
		[tzqds]
		private int length;

		public string xmxdj => source;
		public int tslxt => start;
		public int vekui => length;
		public bool tbqnl => length == 0;

		public wgque(string data)
		{
			if (data == null)
				throw new ArgumentNullException(nameof(data));

			source = data;
			start = 0;
			length = data.Length;
		}

		public wgque(string data, int offset, int count)
		{
			if (data == null)
				throw new ArgumentNullException(nameof(data));

			// offset may equal the string length, giving an empty slice at the end; "hello" with
			// offset 1 and count 3 covers "ell".
			if (offset < 0 || offset > data.Length)
				throw zpowm.qaeiq(nameof(offset), offset, "Offset is out of range of valid values.");

			if (count < 0 || offset + count > data.Length)
				throw zpowm.qaeiq(nameof(count), count, "Count is out of range of valid values.");

			source = data;
			start = offset;
			length = count;
		}
		#endregion

		public char this[int index]
		{
			get
			{
				// Indexes are relative to the slice, so index 0 reads source[start].
				if (index < 0 || index >= length)
					throw zpowm.qaeiq(nameof(index), index, "Index is out of the bounds of an array.");
				return source[start + index];
			}
		}

		public wgque jcqxz(int offset)
		{
			return ptpqw(offset, length - offset);
		}

		public wgque ptpqw(int offset, int count)
		{
			// offset and count are checked against this slice, not the whole string, and the new
			// start adds this slice's start: slicing "ell" (start 1) with 1, 2 gives start 2,
			// "ll".
			if (offset < 0 || offset > length)
				throw zpowm.qaeiq(nameof(offset), offset, "Offset is out of range of valid values.");

			if (count < 0 || offset + count > length)
				throw zpowm.qaeiq(nameof(count), count, "Count is out of range of valid values.");

			return new wgque(source, start + offset, count);
		}

		public override string ToString()
		{
			// A slice that covers the whole string returns the source itself without allocating.
			if (start == 0 && length == source.Length)
				return source;
			return source.Substring(start, length);
		}
	}
}
