/*
 * Normalizes big-endian integer byte arrays: TrimLeadingZeros drops leading zero bytes and
 * EnsurePositive prepends a zero byte when the top bit is set, so the value reads as non-negative
 * in two's complement.
 */
namespace Rebex.Common.Native {

	class BigIntegerBytes
	{
		public static byte [] TrimLeadingZeros (byte [] source) {
			if (source == null) throw new System.ArgumentNullException ("source");
			if (source.Length > 0) {
				// Returns the caller's own array, not a copy, when nothing needs trimming.
				if (source [0] != 0) return source;
				for (int i = 0; i < source.Length; i++) {
					if (source [i] != 0) {
						// found first non-zero	
						int size = System.Math.Max (1, source.Length - i);
						byte [] newValue = new byte [size];
						System.Array.Copy (source, i, newValue, 0, size);
						return newValue;
					}
				}
			}
			// Empty or all-zero input becomes a single zero byte.
			return new byte [1];
		}


		public static byte [] EnsurePositive (byte [] value) {
			if (value == null) throw new System.ArgumentNullException ("value");
			if (value.Length == 0) return new byte [1];
			// For example, {0x80} becomes {0x00, 0x80}.
			if (value [0] >= 128) value = PadLeft (value, value.Length + 1);
			return value;
		}


		private static byte [] PadLeft (byte [] value, int desiredLength) {
			if (value.Length >= desiredLength) return value;
			byte [] result = new byte [desiredLength];
			// Right-aligns the value, leaving zero bytes in front.
			value.CopyTo (result, desiredLength - value.Length);
			return result;
		}

	}

}
