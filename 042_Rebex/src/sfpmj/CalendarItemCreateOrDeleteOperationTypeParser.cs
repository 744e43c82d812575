/*
 * Turns one of three send-mode strings into the matching zdzvv member; matching is exact and
 * case-sensitive, so "sendtonone" fails.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class CalendarItemCreateOrDeleteOperationTypeParser
	{
		public static zdzvv Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "SendToNone":
				return zdzvv.ldzsj;
			case "SendOnlyToAll":
				return zdzvv.zcmoe;
			case "SendToAllAndSaveCopy":
				return zdzvv.cxruc;
			// Any other input, including null, throws InvalidOperationException with the raw value
			// in the message.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'CalendarItemCreateOrDeleteOperationType'.", new object[] { value }));
			}
		}
	}
}
