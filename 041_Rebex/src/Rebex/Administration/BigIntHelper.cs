using System;

namespace Rebex.Administration
{
    /// <summary>
    /// Helper class for manipulating single-dimension arrays of bytes containing unsigned BigInteger values in big-endian order.
    /// </summary>
    internal class BigIntHelper
    {
        /// <summary>
        /// Removes unnecessary higher bytes from the source array.
        /// Returns an array containing no unnecessary higher bytes or value { 0 }
        /// if all bytes in the source array are empty.
        /// </summary>
        /// <param name="source">The source array.</param>
        /// <returns>Array with removed unnecessary higher bytes.</returns>
        public static byte[] TrimLeadingZeros(byte[] source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // empty or all-zero bytes array is replaced with single zero byte array
            if (source.Length > 0)
            {
                // is high order non zero byte
                if (source[0] != 0)
                {
                    // Returns the caller's own array, not a copy, when nothing needs trimming;
                    // later writes to either one show through the other.
                    return source;
                }

                for (int i = 0; i < source.Length; i++)
                {
                    if (source[i] != 0)
                    {
                        // can't be negative, returns minimum of 1 byte
                        int length = Math.Max(1, source.Length - i);

                        byte[] buffer = new byte[length];

                        // strip high order zero bytes
                        Array.Copy(source, i, buffer, 0, length);

                        return buffer;
                    }
                }
            }

            // Reached both for an empty source and when the loop finds only zero bytes, so the
            // result always holds at least one byte.
            return new byte[] { 0 };
        }

        /// <summary>
        /// Checks if the sign of a big-endian unsigned BigInteger value is positive
        /// and returns a new array with a leading zero byte otherwise.
        /// </summary>
        /// <param name="value">Array of unsigned BigInteger value bytes in big-endian order.</param>
        /// <returns>
        /// The array whose highest bit is not set.
        /// </returns>
        /// <exception cref="ArgumentNullException">The <paramref name="value"/> is null.</exception>
        public static byte[] EnsurePositive(byte[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            if (value.Length == 0)
            {
                return new byte[] { 0 };
            }

            // A top bit of 1 would read as negative in two's complement; e.g. { 0x80 } becomes {
            // 0x00, 0x80 }.
            if (value[0] >= 0x80)
            {
                value = PadLeft(value, value.Length + 1);
            }

            // Returned unchanged, not copied, when the top bit is already clear.
            return value;
        }

        private static byte[] PadLeft(byte[] source, int minLength)
        {
            if (source.Length >= minLength)
            {
                return source;
            }

            byte[] buffer = new byte[minLength];
            // New arrays start zeroed, so copying to the right end leaves zero padding in front
            // and keeps the value.
            source.CopyTo(buffer, minLength - source.Length);
            return buffer;
        }
    }
}
