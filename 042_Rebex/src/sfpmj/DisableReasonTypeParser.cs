/*
 * Translates one of four disable-reason strings into a vyynt member, and "OWAClientPerformance"
 * must keep its uppercase prefix to match.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class DisableReasonTypeParser
	{
		public static vyynt Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "NoReason":
				return vyynt.krono;
			case "OutlookClientPerformance":
				return vyynt.gobqd;
			case "OWAClientPerformance":
				return vyynt.tcgyq;
			case "MobileClientPerformance":
				return vyynt.xuchf;
			// Null, empty or unrecognised input throws InvalidOperationException rather than
			// returning a default member.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'DisableReasonType'.", new object[] { value }));
			}
		}
	}
}
