/*
 * Appends formatted text to a StringBuilder using the invariant culture, so numbers and dates look
 * the same whatever the thread's culture is. A null builder gives an ArgumentNullException that
 * names the parameter.
 */
using System;
using System.Globalization;
using System.Text;

namespace Rebex.Utils
{
    internal static class StringBuilderExtensions
    {
        public static void SafeAppendFormat(this StringBuilder builder, string format, object arg0)
        {
            if (builder == null)
                throw new ArgumentNullException("builder");

            builder.AppendFormat(CultureInfo.InvariantCulture, format, arg0);
        }

        public static void SafeAppendFormat(this StringBuilder builder, string format, object arg0, object arg1)
        {
            if (builder == null)
                throw new ArgumentNullException("builder");

            builder.AppendFormat(CultureInfo.InvariantCulture, format, arg0, arg1);
        }

        public static void SafeAppendFormat(this StringBuilder builder, string format, params object[] args)
        {
            if (builder == null)
                throw new ArgumentNullException("builder");

            builder.AppendFormat(CultureInfo.InvariantCulture, format, args);
        }

        public static void SafeAppend(this StringBuilder builder, object value)
        {
            // Goes through "{0}" so the value gets invariant formatting; for example 1.5 appends
            // "1.5" even under a culture whose decimal separator is a comma.
            SafeAppendFormat(builder, "{0}", value);
        }

        /// <summary>
        /// Appends each byte as two lowercase hex digits, e.g. bytes 0x0A, 0xFF give "0aff".
        /// </summary>
        public static void AppendHex(this StringBuilder builder, byte[] bytes)
        {
            // An empty array appends nothing, and the output is always twice the array length.
            for (int i = 0; i < bytes.Length; i++)
            {
                builder.AppendFormat(CultureInfo.InvariantCulture, "{0:x2}", bytes[i]);
            }
        }
    }
}
