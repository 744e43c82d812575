/*
 * Turns a text token into the DisableReasonType member of the same name through an exact,
 * case-sensitive string switch. "NoReason" is an ordinary case, not a fallback, so unknown text
 * throws.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class AEE
	{
		public AEE()
		{
		}
		
		public static DisableReasonType D(string value)
		{
			switch (value) 
			{
				case "NoReason" :
					return DisableReasonType.NoReason;
				case "OutlookClientPerformance" :
					return DisableReasonType.OutlookClientPerformance;
				case "OWAClientPerformance" :
					return DisableReasonType.OWAClientPerformance;
				case "MobileClientPerformance" :
					return DisableReasonType.MobileClientPerformance;
			}
            // Null input reaches this throw as well, because a null string matches no case label.
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'DisableReasonType'.", value));
        }
	}
}
