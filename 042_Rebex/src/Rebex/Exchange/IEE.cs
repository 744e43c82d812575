/*
 * Turns "Day", "Month" or "Total" into the UMCDRGroupByType member of that name. Any other value
 * throws InvalidOperationException, including null and lower-case forms.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class IEE
	{
		public IEE()
		{
		}
		
		public static UMCDRGroupByType D(string value)
		{
			switch (value) 
			{
				case "Day" :
					return UMCDRGroupByType.Day;
				case "Month" :
					return UMCDRGroupByType.Month;
				case "Total" :
					return UMCDRGroupByType.Total;
			}
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'UMCDRGroupByType'.", value));
        }
	}
}
