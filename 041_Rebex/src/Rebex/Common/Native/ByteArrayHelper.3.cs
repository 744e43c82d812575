/*
 * Normalizes byte arrays whose first byte is most significant: trims leading zero bytes down to at
 * least one byte, or prepends a zero byte when the top bit is set.
 */
using System;
namespace Rebex.Common.Native
{
	internal class ByteArrayHelper
	{
		public static byte[] TrimLeadingZeros(byte[] source)
		{
			if (source == null) {
				throw new System.ArgumentNullException ("source");
			}
			if (source.Length > 0) {
				if (source [0] != 0) {
					return source;
				}

				// For example, {0,0,5} stops at index 2 and copies {5}.
				for (int num = 0; num < source.Length; num++) {
					if (source [num] != 0) {
						int num2 = System.Math.Max (1, source.Length - num);
						byte[] array = new byte[num2];
						System.Array.Copy (source, num, array, 0, num2);
						return array;
					}
				}
			}
			// Empty or all-zero input yields a single zero byte.
			return new byte[1];
		}

		public static byte[] EnsurePositive(byte[] value)
		{
			if (value == null) {
				throw new System.ArgumentNullException ("value");
			}
			if (value.Length == 0) {
				return new byte[1];
			}
			// For example, {0x80} becomes {0x00,0x80}; otherwise the input array itself is
			// returned.
			if (value [0] >= 128) {
				value = PadLeft (value, value.Length + 1);
			}
			return value;
		}

		private static byte[] PadLeft(byte[] destinationArray, int size)
		{
			if (destinationArray.Length >= size) {
				return destinationArray;
			}
			byte[] array = new byte[size];
			destinationArray.CopyTo (array, size - destinationArray.Length);
			return array;
		}
	}
}
