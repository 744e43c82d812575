/*
 * StringBuilder helpers that format with the invariant culture, so output does not depend on the
 * current thread's culture. A value of 1.5 is appended as "1.5", even under a culture that writes
 * "1,5". Every overload that formats directly rejects a null builder with ArgumentNullException.
 */
using System;
using System.Globalization;
using System.Text;

namespace velmetor
{
	internal static class StringBuilderExtensions
	{
		public static void AppendFormatInvariant(this System.Text.StringBuilder builder, string format, object arg0)
		{
			if (builder == null)
			{
				throw new ArgumentNullException("builder");
			}
			// Wraps the single argument in an array so the culture-taking AppendFormat overload
			// can be used.
			builder.AppendFormat(CultureInfo.InvariantCulture, format, new object[1] { arg0 });
		}

		public static void AppendFormatInvariant(this System.Text.StringBuilder builder, string format, object arg0, object arg1)
		{
			if (builder == null)
			{
				throw new ArgumentNullException("builder");
			}
			builder.AppendFormat(CultureInfo.InvariantCulture, format, new object[2] { arg0, arg1 });
		}

		public static void AppendFormatInvariant(this StringBuilder builder, string format, params object[] args)
		{
			if (builder == null)
			{
				throw new ArgumentNullException("builder");
			}
			builder.AppendFormat(CultureInfo.InvariantCulture, format, args);
		}

		public static void AppendInvariant(this System.Text.StringBuilder builder, object value)
		{
			// Routes through the one-argument overload, which does the null check. A null value
			// appends nothing, because composite formatting renders null as an empty string.
			builder.AppendFormatInvariant("{0}", value);
		}

		public static void Reset(this System.Text.StringBuilder builder)
		{
			if (builder == null)
			{
				throw new ArgumentNullException("builder");
			}
			// Empties the builder in place rather than allocating a new one.
			builder.Length = 0;
		}
	}
}
