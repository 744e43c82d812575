/*
 * Normalizes big-endian byte arrays: one helper strips leading zero bytes to a minimal form, the
 * other prepends a zero byte when the top bit is set so two's-complement readers see a
 * non-negative value.
 */
namespace Rebex.Common.Native
{
    using System;

    internal class BigEndianBytes
    {
        public static byte[] TrimLeadingZeros(byte[] source)
        {
            if (source == null)
            {
                throw new System.ArgumentNullException("source");
            }
            if (source.Length > 0)
            {
                // A nonzero first byte leaves nothing to trim, so the caller's own array is
                // returned uncopied.
                if (source[0] != 0)
                {
                    return source;
                }
                for (int index = 0; index < source.Length; index++)
                {
                    if (source[index] != 0)
                    {
                        int length = System.Math.Max(1, source.Length - index);
                        byte[] result = new byte[length];
                        System.Array.Copy((System.Array)source, index, (System.Array)result, 0, length);
                        return result;
                    }
                }
            }
            // Empty input and all-zero input both yield a single zero byte, e.g. {0,0} gives {0}.
            return new byte[1];
        }

        public static byte[] EnsurePositive(byte[] value)
        {
            if (value == null)
            {
                throw new System.ArgumentNullException("value");
            }
            if (value.Length == 0)
            {
                return new byte[1];
            }
            // A first byte of 0x80 or more would read as negative, so {0x80} becomes {0x00,0x80}.
            if ((127 + 1) <= value[0])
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
            byte[] result = new byte[length];
            // Copying at offset length - value.Length leaves the added leading bytes zero.
            value.CopyTo((System.Array)result, length - value.Length);
            return result;
        }
    }
}
