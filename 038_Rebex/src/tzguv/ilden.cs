// Written from its callers (tzguv: TwofishManaged, NodeFileAccess, MLKemLevel, ucic.w, zlnky, sygnz, upywr, uehgh,
// zdvvp, tzguv, Tzguv.2): string helpers; formatting uses the invariant culture.
using System.Collections.Generic;
using System.Globalization;

namespace tzguv
{
	internal static class ilden
	{
		internal static string mviln(string format, object arg0)
		{
			return string.Format(CultureInfo.InvariantCulture, format, arg0);
		}

		internal static string pwzla(string format, object arg0, object arg1)
		{
			return string.Format(CultureInfo.InvariantCulture, format, arg0, arg1);
		}

		internal static string eekxi(string format, object arg0, object arg1, object arg2)
		{
			return string.Format(CultureInfo.InvariantCulture, format, arg0, arg1, arg2);
		}

		internal static string kvqwz(string format, object[] args)
		{
			return string.Format(CultureInfo.InvariantCulture, format, args);
		}

		// The index of the last of the given characters in the text, or -1.
		internal static int lnzve(string text, char[] chars)
		{
			return text.LastIndexOfAny(chars);
		}

		internal static string ckhsf<T>(string separator, IEnumerable<T> values)
		{
			return string.Join(separator, values);
		}
	}
}
