/*
 * Converts a state token to OofState by exact, case-sensitive name match. "Scheduled" yields
 * OofState.Scheduled, while "scheduled", null or any other text throws.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class KEE
	{
		public KEE()
		{
		}
		
		public static OofState D(string value)
		{
			switch (value) 
			{
				case "Disabled" :
					return OofState.Disabled;
				case "Enabled" :
					return OofState.Enabled;
				case "Scheduled" :
					return OofState.Scheduled;
			}
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'OofState'.", value));
        }
	}
}
