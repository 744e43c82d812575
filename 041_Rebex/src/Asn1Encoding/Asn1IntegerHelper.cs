/*
 * Prepares big-endian byte arrays as ASN.1 INTEGER contents: stripping redundant leading zero
 * octets, or prepending one zero octet so an unsigned value is not read as negative.
 */
using System;

namespace Asn1Encoding
{
    internal class Asn1IntegerHelper
    {
        public static byte[] TrimLeadingZeros (byte[] source)
        {
            if (source == null)
                throw new ArgumentNullException ("source");

            // Returns the caller's own array when the first octet is non-zero; otherwise copies
            // the tail from the first non-zero octet, so {0,0,5,7} becomes {5,7}.
            if (source.Length > 0) {
                if (source[0] == 0) {
                    for (int i = 0; i < source.Length; i++) {
                        if (source[i] != 0) {
                            int length = Math.Max (1, source.Length - i);
                            var result = new byte[length];
                            Array.Copy (source, i, result, 0, length);

                            return result;
                        }
                    }
                } else {
                    return source;
                }
            }

            // Reached for empty input or when every octet is zero, so both yield {0}.
            return new byte[1];
        }

        public static byte[] ToUnsignedInteger (byte[] value)
        {
            if (value == null)
                throw new ArgumentNullException ("value");

            if (value.Length == 0)
                return new byte[1];

            // The first bit in an ASN.1 INTEGER indicates the sign.
            if (value[0] >= 128) {
                // Make room for a leading 0-octet.
                value = PadLeft (value, value.Length + 1);
            }

            // Input with a clear top bit is returned as the same array, unchanged.
            return value;
        }

        private static byte[] PadLeft (byte[] source, int length)
        {
            if (source.Length >= length)
                return source;

            // The new array starts zero-filled and source is copied to its right end, so {0x80}
            // padded to 2 becomes {0x00,0x80}.
            var result = new byte[length];
            source.CopyTo (result, length - source.Length);
            return result;
        }

    }
}
