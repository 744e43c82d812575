using System;
using System.Text.RegularExpressions;
using System.Globalization;
using Rebex.Net;

namespace Pop3Internal
{
	/// <summary>
	/// Provides helper methods for parsing responses.
	/// </summary>
    internal sealed class ResponseParser
	{
		/// <summary>
		/// Nine and eighteen digits always fit Int32 and Int64, so Convert never overflows.
		/// </summary>
		private static Regex StatRegex = new Regex(@"([0-9]{1,9})\s{1,8}([0-9]{1,18})");
		/// <summary>
		/// The UID group can be empty, since \S* matches zero characters.
		/// </summary>
		private static Regex ListRegex = new Regex(@"([0-9]{1,9})\s{1,8}(\S*)");

        private ResponseParser()
		{
		}

		/// <summary> Parses message id and size from specified response. </summary>
        public static void ParseStatLine(string response, out int messageId, out long size)
		{
			// The pattern is not anchored, so the first number and whitespace pair anywhere in the
			// response is used.
			Match m =
				StatRegex.Match(response);

			if (!m.Success)
				throw new Pop3Exception("Unable to parse server response.", Pop3ExceptionStatus.ServerProtocolViolation);

			messageId = Convert.ToInt32(m.Groups[1].Value, CultureInfo.InvariantCulture);
			size = Convert.ToInt64(m.Groups[2].Value, CultureInfo.InvariantCulture);
		}

		/// <summary> Parses message ID and UID from specified response. </summary>
        public static void ParseListLine(string response, out int messageId, out string uid)
		{
			Match m =
				ListRegex.Match(response);

			if (!m.Success)
				throw new Pop3Exception("Unable to parse server response.", Pop3ExceptionStatus.ServerProtocolViolation);

			messageId =
				Convert.ToInt32(m.Groups[1].Value, CultureInfo.InvariantCulture);

			uid =
				m.Groups[2].Value;
		}
	}
}
