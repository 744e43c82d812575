/*
 * StringBuilder extensions that format with CultureInfo.InvariantCulture, so the output is the
 * same under any thread culture; each one throws ArgumentNullException on a null builder before
 * touching it.
 */
using System;
using System.Globalization;
using System.Text;

namespace huxpi
{
    internal static class gplqh
    {
        public static void njeeq(this StringBuilder builder, string format, object v0)
        {
            if (builder == null) throw new System.ArgumentNullException("builder");
            builder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, format, v0);
        }

        public static void esukz(this StringBuilder builder, string format, object v0, object v1)
        {
            if (builder == null) throw new System.ArgumentNullException("builder");
            builder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, format, v0, v1);
        }

        /// <summary>
        /// Takes a params array, so any number of arguments works; a format index beyond them makes
        /// AppendFormat throw FormatException.
        /// </summary>
        public static void eshfe(this StringBuilder builder, string format, params object[] arg)
        {
            if (builder == null) throw new System.ArgumentNullException("builder");
            builder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, format, arg);
        }

        /// <summary>
        /// Goes through njeeq with "{0}", so the null check and invariant formatting still apply; a
        /// null value appends nothing.
        /// </summary>
        public static void kfnhn(this StringBuilder builder, object value)
        {
            gplqh.njeeq(builder, "{0}", value);
        }

        /// <summary>
        /// Empties the builder by setting Length to 0.
        /// </summary>
        public static void pkjkc(this StringBuilder builder)
        {
            if (builder == null) throw new System.ArgumentNullException("builder");
            builder.Length = 0;
        }
    }
}
