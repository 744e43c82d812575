/*
 * Static helpers wrap common string operations: a null-checked last-index search, a whitespace
 * test, concatenation, culture-invariant formatting, hex-to-byte decoding and integer parsing. The
 * methods share no state and none calls another, and the logger in this namespace uses the
 * formatter to build its hidden-data message.
 */
using System;
using System.Globalization;

namespace kyuro
{
    /// <summary>
    /// String operations.
    /// </summary>
    internal static class aqiem
    {
        public static int qfdyp(string str, params char[] anyOf)
        {
            if (str == null)
            {
                throw new ArgumentNullException("str", "String cannot be null.");
            }
            return str.LastIndexOfAny(anyOf);
        }

        public static bool mnjbd(string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        public static string xiydk(params string[] values)
        {
            if (values == null)
            {
                throw new ArgumentNullException("values");
            }
            return string.Concat(values);
        }

        public static string szbrc(string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        public static byte[] rxewe(string data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data", "String cannot be null.");
            }
            if (data.Length == 0)
            {
                return new byte[0];
            }
            // Each byte takes two hex digits, and an odd trailing character is ignored, so "0aFF"
            // yields {0x0A, 0xFF} and "0aF" yields {0x0A}.
            byte[] bytes = new byte[data.Length / 2];
            int i = 0;
            int position = 0;
            while (i < bytes.Length)
            {
                // Convert.ToByte with base 16 accepts upper or lower case digits and throws
                // FormatException on any other character.
                bytes[i] = Convert.ToByte(data.Substring(position, 2), 16);
                i++;
                position += 2;
            }
            return bytes;
        }

        public static bool ujnux(string value, out int result)
        {
            return int.TryParse(value, out result);
        }
    }
}
