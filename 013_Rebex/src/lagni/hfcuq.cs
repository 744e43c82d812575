// Written from their caller (013's Imap, the XOAUTH2 login): the initial client response and the server's error
// challenge of the SASL XOAUTH2 mechanism.
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace lagni
{
	internal static class hfcuq
	{
		/// <summary>
		/// The XOAUTH2 initial response: "user={user}^Aauth=Bearer {token}^A^A" in base64.
		/// </summary>
		public static string BuildInitialResponse(string userName, string token)
		{
			string text = "user=" + userName + "\u0001auth=Bearer " + token + "\u0001\u0001";
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
		}
	}

	internal static class wabda
	{
		/// <summary>
		/// Reads the server's XOAUTH2 error challenge (base64 of a JSON object): gives its "status" and the JSON text
		/// in <paramref name="jsonError"/>; null when the challenge is no such object (the text is then given as is).
		/// </summary>
		public static string ParseErrorChallenge(string challenge, ref string jsonError)
		{
			try
			{
				jsonError = Encoding.UTF8.GetString(Convert.FromBase64String(challenge));
			}
			catch (FormatException)
			{
				jsonError = challenge;
				return null;
			}

			Match status = Regex.Match(jsonError, "\"status\"\\s*:\\s*\"?([^\",}]*)");
			return status.Success ? status.Groups[1].Value : null;
		}
	}
}
