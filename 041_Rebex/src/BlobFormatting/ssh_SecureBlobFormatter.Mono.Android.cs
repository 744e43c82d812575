/*
 * Normalizes byte arrays read most significant byte first: strips redundant leading zeros, or
 * prepends one zero byte when the top bit is set.
 */
using System;

namespace BlobFormatting
{
	internal class IntegerBytes
	{
		public static byte[] TrimLeadingZeros(byte[] source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}
			// Empty or all-zero input ends up as a single zero byte; {0,0,5} becomes {5}.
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
						int num = Math.Max(1, source.Length - i);
						byte[] array = new byte[num];
						Array.Copy(source, i, array, 0, num);
						return array;
					}
				}
			}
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
			// A first byte of 0x80 or more would read as negative in two's complement, so {0x80}
			// becomes {0x00,0x80}.
			if (value[0] >= 128)
			{
				value = PadLeft(value, value.Length + 1);
			}
			return value;
		}

		private static byte[] PadLeft(byte[] value, int length)
		{
			if (value.Length >= length)
			{
				return value;
			}
			byte[] array = new byte[length];
			// The new leading bytes stay zero.
			value.CopyTo(array, length - value.Length);
			return array;
		}
	}
}
