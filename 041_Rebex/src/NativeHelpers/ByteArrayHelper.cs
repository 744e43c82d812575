/*
 * Reshapes byte arrays whose first element is treated as the most significant byte: one method
 * strips leading zero bytes, and the other prepends a zero byte when the first byte has its top
 * bit set. Both give a single zero byte for empty input.
 */
namespace NativeHelpers
{
    using System;

    internal class ByteArrayHelper
    {
        public static byte[] TrimLeadingZeros(byte[] source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            if (source.Length > 0)
            {
                if (source[0] != 0)
                {
                    // With no leading zero, the same instance comes back rather than a copy.
                    return source;
                }
                for (int i = 0; i < source.Length; i++)
                {
                    if (source[i] != 0)
                    {
                        // i is the first nonzero index; {0,0,5,7} gives i=2 and copies {5,7}.
                        int num2 = Math.Max(1, source.Length - i);
                        byte[] dst = new byte[num2];
                        Array.Copy(source, i, dst, 0, num2);
                        return dst;
                    }
                }
            }
            // Reached for empty or all-zero input, so {0,0} becomes {0}.
            return new byte[1];
        }

        public static byte[] EnsurePositive(byte[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            if (value.Length == 0)
            {
                return new byte[1];
            }
            // A first byte of 0x80 or more has its top bit set, so {0x80} becomes {0x00,0x80}.
            if (value[0] >= 0x80)
            {
                value = PadLeft(value, value.Length + 1);
            }
            return value;
        }

        private static byte[] PadLeft(byte[] value, int length)
        {
            if (value.Length >= length)
            {
                return value;
            }
            byte[] dst = new byte[length];
            // Copies into the tail so the added leading bytes stay zero.
            value.CopyTo(dst, length - value.Length);
            return dst;
        }
    }
}
