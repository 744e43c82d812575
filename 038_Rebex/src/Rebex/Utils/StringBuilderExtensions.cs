using System;
using System.Globalization;
using System.Text;

namespace Rebex.Utils
{
    /// <summary>
    /// Formatting always uses the invariant culture, so output doesn't depend on the current thread
    /// culture.
    /// </summary>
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
            // Goes through "{0}" so a null value appends nothing and the value is formatted with
            // the invariant culture.
            SafeAppendFormat(builder, "{0}", value);
        }
    }
}
