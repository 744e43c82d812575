/*
 * Appends text formatted with the invariant culture to a StringBuilder, so numbers and dates look
 * the same under any current culture. It also writes bytes as hex and empties a builder.
 */
#nullable enable

using System;
using System.Globalization;
using System.Text;

namespace swhhl
{
	[nrxir]
	internal static class yuuya
	{
		[nrxir]
		public static void cdjwe(StringBuilder builder, string format, object? arg0)
		{
			if (builder is null) throw new ArgumentNullException(nameof(builder));
			builder.AppendFormat(CultureInfo.InvariantCulture, format, arg0);
		}

		[nrxir]
		public static void ltueg(StringBuilder builder, string format, object? arg0, object? arg1)
		{
			if (builder is null) throw new ArgumentNullException(nameof(builder));
			builder.AppendFormat(CultureInfo.InvariantCulture, format, arg0, arg1);
		}

		[nrxir]
		public static void wqfpd(StringBuilder builder, string format, params object?[]? args)
		{
			if (builder is null) throw new ArgumentNullException(nameof(builder));
			builder.AppendFormat(CultureInfo.InvariantCulture, format, args);
		}

		[nrxir]
		public static void xexaq(StringBuilder builder, object? obj)
		{
			// Uses the same invariant-culture path as cdjwe; a null object appends nothing.
			cdjwe(builder, "{0}", obj);
		}

		[nrxir]
		public static void oqnuc(StringBuilder builder, byte[] bytes)
		{
			// Each byte becomes two lowercase hex digits, e.g. {0x0A, 0xFF} gives "0aff".
			for (int i = 0; i < bytes.Length; i++)
			{
				builder.AppendFormat(CultureInfo.InvariantCulture, "{0:x2}", bytes[i]);
			}
		}

		[nrxir]
		public static void abpbp(StringBuilder builder)
		{
			if (builder is null)
				throw new ArgumentNullException(nameof(builder));

			// Setting Length to 0 empties the builder while keeping its allocated capacity.
			builder.Length = 0;
		}
	}
}
