using System;
using System.Globalization;

namespace lagni
{
	/// <summary>
	/// Formats the IMAP client's texts and command arguments in the invariant culture
	/// (written from its callers: ImapSequenceRange, ImapPageView, ImapStringTools, Imap).
	/// </summary>
	internal static class adgom
	{
		public static string uaohe(string format, object arg0)
		{
			return string.Format(CultureInfo.InvariantCulture, format, arg0);
		}

		public static string gzyuo(string format, object arg0, object arg1)
		{
			return string.Format(CultureInfo.InvariantCulture, format, arg0, arg1);
		}

		public static string hapyi(string format, params object[] args)
		{
			return string.Format(CultureInfo.InvariantCulture, format, args);
		}
	}
}
