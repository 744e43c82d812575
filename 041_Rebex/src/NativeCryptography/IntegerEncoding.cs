namespace NativeCryptography
{
	using System;
	/// <summary>
	/// Utility methods used in native cryptography providers.
	/// </summary>
	internal class IntegerEncoding
	{
		/// <summary>
		/// Removes the zero-bytes at the beginning of the big endian encoded integer.
		/// The result always contains at least one byte.
		/// </summary>
		public static byte[] TrimLeadingZeros(byte[] source)
		{
			if (source == null) throw new ArgumentNullException("source");

			// already normalized
			if (source.Length > 0 && source[0] != 0)
				return source;

			// find first nonzero byte
			for (int i = 0; i < source.Length; i++)
			{
				if (source[i] != 0)
				{
					// Math.Max is only a guard: at this point i indexes a nonzero byte, so Length
					// - i is at least 1. Example: {0,0,5,7} gives i = 2 and copies {5,7}.
					int len = Math.Max(1, source.Length - i); // never empty
					byte[] buf = new byte[len];
					Array.Copy(source, i, buf, 0, len);
					return buf;
				}
			}

			// Reached for an empty array or all zero bytes; zero is returned as one byte, never
			// empty.
			return new byte[] { 0 };
		}

		/// <summary>
		/// Makes sure the big endian encoded integer is read as positive
		/// by prepending a zero-byte when its first bit is set.
		/// </summary>
		public static byte[] EnsurePositive(byte[] value)
		{
			if (value == null) throw new ArgumentNullException("value");

			if (value.Length == 0)
				return new byte[] { 0 };

			// A top bit of 1 would read as negative, so {0x80} becomes {0x00,0x80}.
			if (value[0] >= 0x80)
				value = PadLeft(value, value.Length + 1);

			return value;
		}

		private static byte[] PadLeft(byte[] value, int length)
		{
			if (value.Length >= length) return value;

			byte[] padded = new byte[length];
			// Copying to the end leaves the new leading bytes zero.
			value.CopyTo(padded, padded.Length - value.Length);
			return padded;
		}
	}
}
