/*
 * Converts "FilterByUser" or "FilterByDate" into UMCDRFilterByType. Matching is exact, so "User",
 * "filterbyuser" or null fall through to the InvalidOperationException.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class UEE
	{
		public UEE()
		{
		}
		
		public static UMCDRFilterByType D(string value)
		{
			switch (value) 
			{
				case "FilterByUser" :
					return UMCDRFilterByType.FilterByUser;
				case "FilterByDate" :
					return UMCDRFilterByType.FilterByDate;
			}
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'UMCDRFilterByType'.", value));
        }
	}
}
