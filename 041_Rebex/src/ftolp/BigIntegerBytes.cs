using System;

namespace ftolp
{
	/// <summary>
	/// Helpers for big-endian big-number byte arrays.
	/// </summary>
	internal class BigIntegerBytes
	{
		/// <summary>
		/// Strips leading zero bytes from a big-endian value.
		/// Returns a single zero byte if nothing remains.
		/// </summary>
		public static byte[] TrimLeadingZeros(byte[] source)
		{
		    if (source == null)
		    {
		        throw new ArgumentNullException("source");
		    }

		    if (source.Length > 0)
		    {
		        // A nonzero first byte returns the caller's own array, not a copy.
		        if (source[0] != 0)
		            return source;

		        for (int i = 0; i < source.Length; i++)
		        {
		            if (source[i] != 0)
		            {
		                // For { 0x00, 0x00, 0x05, 0x07 }, i is 2, so two bytes are copied.
		                int c = Math.Max(1, source.Length - i);
		                byte[] r = new byte[c];
		                Array.Copy(source, i, r, 0, c);
		                return r;
		            }
		        }
		    }

		    // Empty or all-zero input yields one zero byte.
		    return new byte[1];
		}

		/// <summary>
		/// Ensures that the value does not represent a negative number.
		/// </summary>
		public static byte[] EnsureNonNegative(byte[] value)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            if (value.Length == 0)
                return new byte[1];

            // A top bit of 0x80 or more would read as negative, so one zero byte is prepended,
            // e.g. { 0x80, 0x01 } becomes { 0x00, 0x80, 0x01 }.
            if (value[0] >= 0x80)
                value = PadLeft(value, value.Length + 1);
            return value;
        }

		private static byte[] PadLeft(byte[] value, int length)
		{
		    if(value.Length >= length)
                return value;

            // NOTE: The value is copied to the end of the new array.
            byte[] r = new byte[length];
            // Copying to offset 2 turns { 0xAB } into { 0x00, 0x00, 0xAB } for length 3.
            value.CopyTo(r, length - value.Length);
            return r;
		}
	}
}
