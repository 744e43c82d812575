/*
 * Works on wgque string slices without copying text: it reads the last character, trims
 * whitespace, tests a prefix and finds a character. Every resulting slice or index is counted from
 * the slice's own start, not from the start of the underlying string.
 */
using System;

namespace swhhl
{
	[nrxir]
	internal static class mctow
	{
		[nrxir]
		public static char thkcm(wgque section)
		{
			if (section.tbqnl)
				throw new InvalidOperationException("Segment is empty.");
			return section.xmxdj[section.tslxt + section.vekui - 1];
		}
		[nrxir]
		private static wgque TrimEnd(wgque section)
		{
			if (section.vekui == 0)
				return section;

			// Walks back from the last character; for "ab  " it stops at 'b' and yields length 2.
			int pos = section.tslxt + section.vekui - 1;
			if (!char.IsWhiteSpace(section.xmxdj[pos]))
				return section;
			pos--;

			// skip trailing whitespaces
			while (pos >= section.tslxt && char.IsWhiteSpace(section.xmxdj[pos]))
			{
				pos--;
			}

			int len = (pos + 1) - section.tslxt;
			return new wgque(section.xmxdj, section.tslxt, len);
		}
		[nrxir]
		private static wgque TrimStart(wgque section)
		{
			if (section.vekui == 0)
				return section;

			// skip leading whitespaces
			int pos = section.tslxt;
			if (char.IsWhiteSpace(section.xmxdj[pos]))
				pos++;
			else
				return section;

			// The loop is bounded by the slice length, so it never reads past the slice. An
			// all-whitespace slice of length 3 ends with shift 3 and length 0.
			for (int i = 1; i < section.vekui; i++)
			{
				if (!char.IsWhiteSpace(section.xmxdj[pos]))
					break;
				pos++;
			}

			int shift = pos - section.tslxt;
			return new wgque(section.xmxdj, pos, section.vekui - shift);
		}
		/// <summary>
		/// Trimming the start first turns an all-whitespace slice into an empty one, which TrimEnd
		/// then returns immediately.
		/// </summary>
		[nrxir]
		public static wgque mypwx(wgque section)
		{
			// trim leading and trailing whitespaces
			return TrimEnd(TrimStart(section));
		}
		[nrxir]
		public static bool pohpw(wgque section, string value, bool ignoreCase)
		{
			if (value == null)
				throw new ArgumentNullException(nameof(value));
			// A section shorter than value cannot start with it, and an empty value always
			// matches.
			if (section.vekui < value.Length)
				return false;
			if (ignoreCase)
			{
				// Case-insensitive matching lowers each character pair with the invariant culture.
				for (int i = 0, p = section.tslxt; i < value.Length; i++, p++)
				{
					if (char.ToLowerInvariant(value[i]) != char.ToLowerInvariant(section.xmxdj[p]))
						return false;
				}
			}
			else
			{
				for (int i = 0, p = section.tslxt; i < value.Length; i++, p++)
				{
					if (value[i] != section.xmxdj[p])
						return false;
				}
			}
			return true;
		}
		[nrxir]
		public static int jpblf(wgque section, char value)
		{
			return tnvqw(section, value, 0, section.vekui);
		}
		/// <summary>
		/// The search runs from offset to the end, but the result is still counted from the slice
		/// start, not from offset.
		/// </summary>
		[nrxir]
		public static int kgeqi(wgque section, char value, int offset)
		{
			return tnvqw(section, value, offset, section.vekui - offset);
		}
		[nrxir]
		public static int tnvqw(wgque section, char value, int offset, int count)
		{
			if (offset < 0 || offset > section.vekui)
				throw zpowm.qaeiq(nameof(offset), offset, "Offset is out of range of valid values.");
			if (count < 0 || offset + count > section.vekui)
				throw zpowm.qaeiq(nameof(count), count, "Count is out of range of valid values.");
			// IndexOf searches the underlying string from an absolute start, and the hit is then
			// converted to a slice-relative index: with start 5, a hit at 8 returns 3. Not found
			// gives -1, which is returned unchanged. A hit at 0 can occur only when start is 0,
			// where both indexes agree.
			int pos = section.xmxdj.IndexOf(value, section.tslxt + offset, count);
			if (pos <= 0)
				return pos;
			return pos - section.tslxt;
		}
	}
}
