/*
 * StringBuilder extension methods that format with CultureInfo.InvariantCulture, so the output
 * does not depend on the current thread's culture. asood routes through wqrey, lpdon empties the
 * builder, and hdphn writes bytes as hex.
 */
using System;
using System.Text;

namespace idwzl {
internal static class xajho
{
    public static void wqrey(this StringBuilder builder, string format, object arg0)
    {
        if (builder == null)
        {
            throw new ArgumentNullException("builder");
        }
        // Wrapping arg0 in an explicit object[] keeps a null or array argument as a single format
        // item instead of letting it expand into the params array.
        builder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, format, new object[] { arg0 });
    }

    public static void mfeao(this StringBuilder builder, string format, object arg0, object arg1)
    {
        if (builder == null)
        {
            throw new ArgumentNullException("builder");
        }
        builder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, format, new object[] { arg0, arg1 });
    }

    public static void zsgnc(this StringBuilder builder, string format, params object[] args)
    {
        if (builder == null)
        {
            throw new ArgumentNullException("builder");
        }
        builder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, format, args);
    }

    /// <summary>
    /// Uses "{0}" with the invariant culture, so a double 1.5 appends "1.5" even where the current
    /// culture writes a comma.
    /// </summary>
    public static void asood(this StringBuilder builder, object value)
    {
        wqrey(builder, "{0}", value);
    }


	/// <summary>
	/// Appends two lowercase hex digits per byte, so {0x0A, 0xFF} gives "0aff". A null data throws
	/// NullReferenceException at data.Length, while a null builder throws only once there is a byte
	/// to append.
	/// </summary>
	public static void hdphn(this StringBuilder builder, byte[] data)
	{
		for (int i = 0; i < data.Length; i++)
		{
			builder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0:x2}", new object[] { data[i] });
		}
	}

    public static void lpdon(this StringBuilder builder)
    {
        if (builder == null)
        {
            throw new ArgumentNullException("builder");
        }
        // Setting Length to 0 removes the content but keeps the capacity that was already
        // allocated.
        builder.Length = 0;
    }
}
}
