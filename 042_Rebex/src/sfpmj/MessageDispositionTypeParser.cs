/*
 * Converts "SaveOnly", "SendOnly" or "SendAndSaveCopy" into the matching wucle member by exact
 * string comparison.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class MessageDispositionTypeParser
	{
		public static wucle Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "SaveOnly":
				return wucle.jlmaa;
			case "SendOnly":
				return wucle.btffw;
			case "SendAndSaveCopy":
				return wucle.bwaea;
			// Other values, including null and empty, throw InvalidOperationException naming the
			// input.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'MessageDispositionType'.", new object[] { value }));
			}
		}
	}
}
