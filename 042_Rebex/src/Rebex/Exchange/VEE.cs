/*
 * Maps "None", "Known" or "All" to ExternalAudience by exact name. Unrecognised or null input
 * throws rather than defaulting to None.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class VEE
	{
		public VEE()
		{
		}
		
		public static ExternalAudience D(string value)
		{
			switch (value) 
			{
				case "None" :
					return ExternalAudience.None;
				case "Known" :
					return ExternalAudience.Known;
				case "All" :
					return ExternalAudience.All;
			}
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ExternalAudience'.", value));
        }
	}
}
