/*
 * Normalizes big-endian integer byte arrays: GetUnsigned strips leading zero bytes, and GetSigned
 * prepends a zero byte when the top bit is set, keeping the value non-negative.
 */
using System;

namespace rpdws
{
	internal class IntegerBytes
	{
		public static byte[] GetUnsigned(byte[] source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}
			if (source.Length <= 0)
			{
				return new byte[1];
			}
			// With no leading zero, the input array itself is returned.
			if (source[0] != 0)
			{
				return source;
			}
			// Copies from the first nonzero byte, so {0,0,5} becomes {5}, while all zeros yield
			// one zero byte.
			for (int i = 1; i < source.Length; i++)
			{
				if (source[i] != 0)
				{
					int num = Math.Max(1, source.Length - i);
					byte[] array = new byte[num];
					Array.Copy(source, i, array, 0, num);
					return array;
				}
			}
			return new byte[1];
		}

		public static byte[] GetSigned(byte[] value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			if (value.Length == 0)
			{
				return new byte[1];
			}
			// For example, {0x80} becomes {0x00,0x80}.
			if (value[0] >= 128)
			{
				value = IntegerBytes.PadLeft(value, value.Length + 1);
			}
			return value;
		}

		private static byte[] PadLeft(byte[] value, int need)
		{
			if (value.Length >= need)
			{
				return value;
			}
			byte[] array = new byte[need];
			value.CopyTo(array, need - value.Length);
			return array;
		}
	}
}
