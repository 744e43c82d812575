using System;
using System.Text;
namespace whoax
{
	internal class AuthStringBuilder
	{
		/// <summary>
		/// An empty token throws. Without a user the token is returned as is.
		/// </summary>
		public static string Build(string user, string token)
		{
			if (string.IsNullOrEmpty(token))
			{
				throw new ArgumentException(ez.fo(125), ez.fo(1947));
			}
			if (string.IsNullOrEmpty(user))
			{
				return token;
			}
			string text = tlehv.zgter(ez.fo(1964), user, '\u0001', token);
			// Encoding.ASCII turns non-ASCII characters into '?' before the Base64 encoding.
			return Convert.ToBase64String(Encoding.ASCII.GetBytes(text));
		}
	}
}
