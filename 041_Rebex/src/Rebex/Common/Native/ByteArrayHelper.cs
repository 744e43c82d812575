/*
 * Normalizes byte arrays read with the first byte as most significant, either stripping leading
 * zero bytes or prepending one zero byte when the first byte's high bit is set, so a signed
 * reading stays non-negative.
 */
namespace Rebex.Common.Native
{
	using System;

	internal class ByteArrayHelper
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
				for (int index = 0; index < source.Length; index = (index + 1))
				{
					if (source[index] != 0)
					{
						// For example, {0, 0, 5} stops at index 2 and returns {5}.
						int num = Math.Max(1, (source.Length - index));
						byte[] array = new byte[num];
						Array.Copy(source, index, array, 0, num);
						return array;
					}
				}
			}
			// Empty or all-zero input returns a single zero byte.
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
			if (value[0] >= 128)
			{
				// For example, {0x80} becomes {0x00, 0x80}.
				value = PadLeft(value, (value.Length + 1));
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
			// Copies into the tail, leaving the new leading bytes zero.
			value.CopyTo(array, (length - value.Length));
			return array;
		}
	}
}
