namespace Rebex.Common.Native {
	
	using System;
	internal class BerIntegerConverter {
		
		/// <summary>
		/// Converts BER-encoded (big-endian) binary integer value to raw form by removing its leading zeros.
		/// </summary>
		/// <param name="source">Big-endian number.</param>
		/// <returns>Array without leading zeros.</returns>
		public static byte[] TrimLeadingZeros(byte[] source) {
			if (source == null) {
				throw new ArgumentNullException("source");
			}
			if (source.Length > 0) {
				if (((source[0]) != 0)) {
					// Returns the caller's own array, not a copy, when nothing needs trimming.
					return source;
				}
				for (int i = 0; (i < source.Length); i++) {
					if (((source[i]) != 0)) {
						// Max(1, ...) never binds here: source[i] is nonzero, so Length - i is at
						// least 1. Example: {00,00,7F} gives i=2 and {7F}.
						int newLength = System.Math.Max(1, (source.Length - i));
						byte[] trimmed = new byte[newLength];
						System.Array.Copy(source, i, trimmed, 0, newLength);
						return trimmed;
					}
				}
			}
			// Reached for an empty or all-zero input; zero is always returned as the single byte
			// {00}, never an empty array.
			return new byte[1];
		}
		
		/// <summary>
		/// Converts raw binary integer value to BER (big-endian). Adds leading zero if the first byte has its high bit set.
		/// </summary>
		public static byte[] ToBerInteger(byte[] value) {
			if (value == null) {
				throw new ArgumentNullException("value");
			}
			if (value.Length == 0) {
				return new byte[1];
			}
			if (value[0] >= 0x80) {
				// Example: {80,01} becomes {00,80,01}, so the value stays positive when read as
				// signed.
				value = EnsureBuffer(value, (value.Length + 1));
			}
			return value;
		}
		
		private static byte[] EnsureBuffer(byte[] array, int size) {
			if ((array.Length >= size)) {
				return array;
			}
			byte[] newarray = new byte[size];
			// Copies right-aligned, leaving the new leading bytes zero.
			array.CopyTo(newarray, (size - array.Length));
			return newarray;
		}
	}
}
