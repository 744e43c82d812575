/*
 * Normalizes big-endian integer byte arrays, where index 0 is most significant: it trims redundant
 * leading zero bytes, or prepends a zero byte so the top bit reads as non-negative.
 */
using System;

namespace wulwu
{
	internal class BigIntegerBytes
	{
		public static byte[] TrimLeadingZeros(byte[] source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}
			if (source.Length > 0)
			{
				if (source[0] != 0)
				{
					return source;
				}
				for (int i = 0; i < source.Length; i++)
				{
					if (source[i] != 0)
					{
						// For {0,0,5}, i stops at 2 and one byte {5} is copied.
						int num = Math.Max(1, source.Length - i);
						byte[] array = new byte[num];
						Array.Copy(source, i, array, 0, num);
						return array;
					}
				}
			}
			// Empty or all-zero input becomes the single byte {0}.
			return new byte[1];
		}

		public static byte[] EnsurePositive(byte[] value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			if (value.Length == 0)
			{
				return new byte[1];
			}
			// A set high bit would read as negative, so {0x80} becomes {0x00,0x80}.
			if (value[0] >= 128)
			{
				value = PadLeft(value, value.Length + 1);
			}
			return value;
		}

		private static byte[] PadLeft(byte[] array, int newSize)
		{
			if (array.Length >= newSize)
			{
				return array;
			}
			byte[] array2 = new byte[newSize];
			array.CopyTo(array2, newSize - array.Length);
			return array2;
		}

		public BigIntegerBytes()
		{
		}
	}
}
