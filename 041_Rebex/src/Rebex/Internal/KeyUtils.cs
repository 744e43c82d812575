using System;

namespace Rebex.Internal {
    /// <summary>
    /// Helper class with methods to manipulate with certificates and keys. Not part of the public API.
    /// </summary>
    internal class KeyUtils {
        /// <summary>
        /// Strips leading zero bytes. Returns the same array if it does not start with a zero byte, otherwise a copy with at least one byte.
        /// </summary>
        /// <param name="source">The source byte array</param>
        /// <returns></returns>
        public static byte[] EnsureStrictlyPositive(byte[] source) {
            if (source == null) throw new ArgumentNullException(nameof(source));

            if (source.Length > 0) {
                if (source[0] != 0)
                    return source;

                for (int i = 0; i < source.Length; i++)
                    if (source[i] != 0) {
                        // After the leading zeros, i is the first nonzero byte, so at least one
                        // byte remains and Math.Max never raises it. For example, {0, 0, 5, 7}
                        // gives {5, 7}.
                        var length = Math.Max(1, source.Length - i);
                        var ret = new byte[length];
                        Array.Copy(source, i, ret, 0, length);
                        return ret;
                    }
            }

            // An empty or all-zero input yields a single zero byte, so the result always has at
            // least one byte.
            return new byte[1];
        }

        /// <summary>
        /// Prepend leading 0x00 byte if the input starts with high bit set (0x8*).
        /// </summary>
        /// <param name="value">Value to be checked</param>
        /// <returns>The input value, possibly with evident sign bit</returns>
        public static byte[] MakeStrictlyPositive(byte[] value) {
            if (value == null) throw new ArgumentNullException(nameof(value));

            if (value.Length == 0)
                return new byte[1];

            // A top bit of 1 would read as negative in two's complement. One extra zero byte in
            // front, as in {0x80, 1} becoming {0, 0x80, 1}, keeps the value positive.
            if (value[0] >= 128)
                value = EnforceMinLength(value, value.Length + 1);
            return value;
        }

        private static byte[] EnforceMinLength(byte[] value, int size) {
            if (value.Length >= size)
                return value;

            var result = new byte[size];
            // Right-aligns the value so the new leading bytes stay zero.
            value.CopyTo(result, size - value.Length);
            return result;
        }
    }
}
