using System;

namespace IntegerEncoding
{
	class IntegerBytes
	{
		public static byte[] TrimLeadingZeros(byte[] source)
		{
			if (source == null) { throw new ArgumentNullException("source"); }

			// Strip leading zeroes
			if (source.Length > 0)
			{
				if (source[0] != 0)
				{
					return source;
				}

				for (int i = 1; i < source.Length; i++)
				{
					if (source[i] != 0)
					{
						// allow minimum length of 1 (0x00)
						int length = Math.Max(1, source.Length - i);

						var result = new byte[length];
						// Copies the significant tail, e.g. {00,00,7F,01} -> {7F,01}; the original
						// array is returned untouched when no trimming is needed.
						Array.Copy(source, i, result, 0, length);
						return result;
					}
				}
			}

			// Reached for empty or all-zero input, so zero is always one 0x00 byte.
			return new byte[] { 0 };
		}

		public static byte[] EnsureUnsigned(byte[] value)
		{
			if (value == null) { throw new ArgumentNullException("value"); }

			if (value.Length == 0)
			{
				// Empty input means zero, encoded as one 0x00 byte.
				return new byte[1];
			}

			// ensure integer interpretation
			if (value[0] >= 0x80)
			{
				// if the first bit is one - the integer would be interpreted as negative 
				// so we need to prepend zero
				value = PadLeft(value, value.Length + 1);
			}

			return value;
		}

		private static byte[] PadLeft(byte[] source, int bytesCount)
		{
			if (source.Length >= bytesCount)
			{
				return source;
			}

			var result = new byte[bytesCount];
			// Zero-fills the left, e.g. {80} padded to 2 gives {00,80}.
			source.CopyTo(result, bytesCount - source.Length);

			return result;
		}
	}
}
