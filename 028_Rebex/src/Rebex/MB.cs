// Written from its caller (the logging of the SSH session IFM): no file declares MB. Formats a log
// message with its parameters.
using System.Globalization;

namespace Rebex
{
	internal static class MB
	{
		/// <summary>
		/// Formats message with parameters; with no parameters the message is returned as it is.
		/// </summary>
		public static string O(string message, params object[] parameters)
		{
			if (parameters == null || parameters.Length == 0)
				return message;

			return string.Format(CultureInfo.InvariantCulture, message, parameters);
		}
	}
}
