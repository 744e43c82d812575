/*
 * Converts big-endian integers between unsigned form without leading zero bytes and positive
 * signed form, which gains one zero byte when the top bit is set.
 */
using System;

namespace Rebex.Security
{
	internal class BigEndianInteger
	{
		// unsigned integer big endian format
		public static byte[] ToUnsigned(byte[] source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			if (source.Length > 0)
			{
				if (source[0] != 0x00)
				{
					// No leading zero, so the same array instance is returned.
					return source;
				}

				for (var i = 0; i < source.Length; i++)
				{
					if (source[i] != 0x00)
					{
						var length = Math.Max(1, source.Length - i);
						var result = new byte[length];
						Array.Copy(source, i, result, 0, length);
						return result;
					}
				}
			}

			// Empty or all-zero input yields a single zero byte, e.g. {00,00} gives {00}.
			return new byte[] { 0x00 };
		}

		// positive signed integer big endian format
		public static byte[] ToPositiveSigned(byte[] value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}

			if (value.Length == 0)
			{
				return new byte[1];
			}

			// A set top bit would read as negative, so {80} becomes {00,80}.
			if (value[0] >= 0x80)
			{
				value = PadLeft(value, value.Length + 1);
			}

			return value;
		}

		private static byte[] PadLeft(byte[] data, int length)
		{
			if (data.Length >= length)
			{
				return data;
			}
			
			var result = new byte[length];
			data.CopyTo(result, length - data.Length);
			return result;
		}
	}
}
