/*
 * Normalizes byte arrays read most significant byte first: one method strips leading zero bytes,
 * the other prepends a zero byte when the top bit is set.
 */
using System;

namespace Rebex.Common.Native
{
	internal class ByteArrayHelper
	{
		public static byte[] TrimLeadingZeros(byte[] source)
		{
			if (source == null)
				throw new ArgumentNullException("source");
			// An empty or all-zero input falls through to a single zero byte.
			if (source.Length > 0)
			{
				// common case
				if (source[0] != 0)
					return source;

				// more zeros
				for (int i = 0; i < source.Length; i++)
				{
					if (source[i] != 0)
					{
						// Return new array if trimmed.  
						int len = Math.Max(1, source.Length - i);
						byte[] temp = new byte[len];
						Array.Copy(source, i, temp, 0, len);
						return temp;
					}
				}
			}
			// Return smallest necessary array
			return new byte[1];
		}
		public static byte[] EnsurePositive(byte[] value)
		{
			if (value == null)
				throw new ArgumentNullException("value");
			if (value.Length == 0)
				return new byte[1];

			// For example, {0x80} becomes {0x00, 0x80}; otherwise the same array instance is
			// returned.
			if (value[0] >= 0x80)
				value = PadLeft(value, value.Length + 1);
			return value;
		}
		private static byte[] PadLeft(byte[] source, int length)
		{
			if (source.Length >= length)
				return source;

			byte[] temp = new byte[length];
			// Copying to the right end leaves the new leading bytes zero.
			source.CopyTo(temp, length - source.Length);
			return temp;
		}
	}
}
