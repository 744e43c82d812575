/*
 * Converts a disable-reason string into DisableReasonType, accepting only the four listed
 * spellings by case-sensitive comparison.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class DisableReasonTypeParser
	{
		public static DisableReasonType Parse(string value)
		{
			switch (value)
			{
				case "NoReason":
					return DisableReasonType.NoReason;
				case "OutlookClientPerformance":
					return DisableReasonType.OutlookClientPerformance;
				// The prefix is all capitals, so "OwaClientPerformance" would not match and would
				// fall to the throwing default.
				case "OWAClientPerformance":
					return DisableReasonType.OWAClientPerformance;
				case "MobileClientPerformance":
					return DisableReasonType.MobileClientPerformance;
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'DisableReasonType'.", value));
			}
		}
	}
}
