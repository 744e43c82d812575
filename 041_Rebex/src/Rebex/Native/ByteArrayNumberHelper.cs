/*
 * Normalizes byte arrays whose first byte is the most significant: one strips leading zero bytes,
 * and the other prepends a zero byte when the top bit is set.
 */
namespace Rebex.Native {

	using System;

	internal class ByteArrayNumberHelper {
		public static byte[] TrimLeadingZeros(byte[] source) {
			if (source == null) {
				throw new ArgumentNullException("source");
			}

			if (source.Length > 0) {
				if (source[0] != 0) {
					// Returns the caller's own array, not a copy.
					return source;
				}

				for (int i = 0; i < source.Length; i++) {
					if (source[i] != 0) {
						int count = Math.Max(1, source.Length - i);
						byte[] ret = new byte[count];
						Array.Copy(source, i, ret, 0, count);
						return ret;
					}
				}
			}

			// Reached for empty or all-zero input, which both become a single zero byte.
			return new byte[] { 0 };
		}

		public static byte[] EnsurePositive(byte[] value) {
			if (value == null) {
				throw new ArgumentNullException("value");
			}

			if (value.Length == 0) {
				return new byte[1];
			}

			// For example, {0x80} becomes {0x00, 0x80}.
			if (value[0] >= 128) {
				value = PadLeft(value, value.Length + 1);
			}

			return value;
		}

		private static byte[] PadLeft(byte[] data, int count) {
			if (data.Length >= count) {
				return data;
			}

			byte[] ret = new byte[count];
			data.CopyTo(ret, count - data.Length);
			return ret;
		}
	}

}
