using System;
using System.Text;

namespace przdo
{
	internal class ChallengeTokenEncoder
	{
		/// <summary>
		/// An empty token throws. With no challenge URL the token is returned unchanged; otherwise
		/// both values are joined and the result is base64 of its ASCII bytes.
		/// </summary>
		public static string EncodeToken(string challengeUrl, string token)
		{
			if (string.IsNullOrEmpty(token))
			{
				throw new ArgumentException(gp.he(26587), gp.he(26417));
			}
			if (string.IsNullOrEmpty(challengeUrl))
			{
				return token;
			}
			string text = roihn.dtqqj(gp.he(26378), challengeUrl, '\u0001', token);
			return Convert.ToBase64String(Encoding.ASCII.GetBytes(text));
		}
	}
}
