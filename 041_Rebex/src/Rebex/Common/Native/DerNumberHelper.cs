namespace Rebex.Common.Native
{
	/// <summary>
	/// Provides helpers for creating DER canonical numbers.
	/// </summary>
	internal class DerNumberHelper
	{
		/// <summary>
		/// Ensures that the number will be encoded as a valid unsigned DER number by
		/// removing leading zeros in value.
		/// </summary>
		/// <param name="source">An array to be encoded as an integer.</param>
		/// <returns>An input array without the leading zeros.</returns>
		public static byte[] TrimLeadingZeros(byte[] source)
		{
			if (source == null)
				throw new System.ArgumentNullException("source");

			if (source.Length > 0)
			{
				// A first byte that is not zero means there is nothing to trim, so the caller's
				// own array comes back with no copy made.
				if (source[0] != 0)
					return source;

				for (int i = 0; i < source.Length; i++)
				{
					if (source[i] != 0)
					{
						// The loop stops at the first non-zero byte, so sz is always at least 1.
						// Example: {0,0,5,7} gives i=2 and returns {5,7}.
						int sz = System.Math.Max(1, source.Length - i);
						byte[] buffer = new byte[sz];
						System.Array.Copy(source, i, buffer, 0, sz);
						return buffer;
					}
				}
			}

			// without a single non-zero byte, the number is zero.
			return new byte[1];
		}

		/// <summary>
		/// Ensures that the number is valid DER signed number.
		/// </summary>
		/// <param name="value">An array of bytes representing a big-endian unsigned integer.</param>
		/// <returns>An array of bytes ready for conversion to DER.</returns>
		public static byte[] ToPositiveSigned(byte[] value)
		{
			if (value == null)
				throw new System.ArgumentNullException("value");

			if (value.Length == 0)
				return new byte[1];

			// if the most significant bit is set, prepend a zero byte so the number stays positive
			if (value[0] >= 128)
				value = PadLeft(value, value.Length + 1);

			return value;
		}

		private static byte[] PadLeft(byte[] source, int length)
		{
			if (source.Length >= length)
				return source;

			byte[] result = new byte[length];
			// The leading bytes stay zero from the allocation, so the source ends up
			// right-aligned.
			source.CopyTo(result, length - source.Length);
			return result;
		}
	}
}
