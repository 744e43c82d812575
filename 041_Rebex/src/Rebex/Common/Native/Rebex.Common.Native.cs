/*
 * Normalizes byte arrays: TrimLeadingZeros strips leading zero bytes but keeps at least one byte,
 * and EnsurePositive prepends one zero byte through PadLeft when the first byte is 128 or more.
 */
using System;

namespace Rebex.Common.Native
{
	class ByteArrayHelper {

		public static byte[] TrimLeadingZeros(byte[] source) {
			if (source == null) {
				throw new ArgumentNullException("source");
			}

			if (source.Length > 0) {
				// check first byte
				if (source[0] != 0) {
					// Returns the caller's own array, not a copy.
					return source;
				}

				for (int i = 0; i < source.Length; i++) {
					if (source[i] != 0) {
						int length = Math.Max(1, source.Length - i);
						byte[] trimmed = new byte[length];
						Array.Copy(source, i, trimmed, 0, length);
						return trimmed;
					}
				}
			}

			// Reached for empty or all-zero input, e.g. {0,0} becomes {0}.
			return new byte[1];
		}

		public static byte[] EnsurePositive(byte[] value) {
			if (value == null) {
				throw new ArgumentNullException("value");
			}

			if (value.Length == 0) {
				return new byte[1];
			}

			if (value[0] >= 128) {
				// E.g. {0x80} becomes {0x00,0x80}.
				value = PadLeft(value, value.Length + 1);
			}

			return value;
		}

		private static byte[] PadLeft(byte[] source, int length) {
			if (source.Length >= length) {
				return source;
			}

			byte[] destination = new byte[length];
			// Source fills the right end; new leading bytes stay zero.
			source.CopyTo(destination, length - source.Length);
			return destination;
		}
	}
}
