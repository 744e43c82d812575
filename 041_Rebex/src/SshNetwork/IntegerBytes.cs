using System;

namespace SshNetwork
{
    // This type is not part of public API.
    internal class IntegerBytes
    {
        /// <summary>
        /// Returns the input array itself when its first byte is nonzero; otherwise copies from the
        /// first nonzero byte onward, so {0,0,5,7} becomes {5,7}.
        /// </summary>
        public static byte[] StripLeadingZeros(byte[] source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // buf[0] is any padding because of the sign bit, so start later
            if (source.Length > 0)
            {
                if (source[0] != 0) // Common case first
                {
                    return source;
                }

                for (int i = 0; i < source.Length; ++i)
                {
                    if (source[i] != 0)
                    {
                        int count = Math.Max(1, source.Length - i);
                        byte[] result = new byte[count];
                        Array.Copy(source, i, result, 0, count);
                        return result;
                    }
                }
            }

            // Reached for empty or all-zero input, so zero comes back as a single zero byte rather
            // than an empty array.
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

            // A top bit set would read as negative in two's complement, so a zero byte is
            // prepended: {0x80} becomes {0x00,0x80}.
            if (value[0] >= 0x80)
            {
                value = PadLeft(value, value.Length + 1);
            }
            return value;
        }

        private static byte[] PadLeft(byte[] bs, int length)
        {
            if (bs.Length >= length)
                return bs;

            // The new array starts zero-filled, and the copy right-aligns bs so only leading zeros
            // are added.
            byte[] tmp = new byte[length];
            bs.CopyTo(tmp, length - bs.Length);
            return tmp;
        }
    }
}
