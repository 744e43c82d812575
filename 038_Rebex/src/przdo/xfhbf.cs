using System.Globalization;
using System.Text;

namespace przdo
{
	/// <summary>
	/// Appends formatted text to a StringBuilder with the invariant culture.
	/// </summary>
	internal static class xfhbf
	{
		public static StringBuilder tizkm(StringBuilder builder, string format, object arg0)
		{
			return builder.AppendFormat(CultureInfo.InvariantCulture, format, arg0);
		}

		public static StringBuilder acvwl(StringBuilder builder, string format, object arg0, object arg1)
		{
			return builder.AppendFormat(CultureInfo.InvariantCulture, format, arg0, arg1);
		}

		public static StringBuilder knoic(StringBuilder builder, string format, params object[] args)
		{
			return builder.AppendFormat(CultureInfo.InvariantCulture, format, args);
		}
	}
}
