/*
 * Parses a sort-direction token into SortDirectionType by exact match. "Ascending" works, while
 * "asc", "ASCENDING" or null throw InvalidOperationException.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class SEE
	{
		public SEE()
		{
		}
		
		public static SortDirectionType D(string value)
		{
			switch (value) 
			{
				case "Ascending" :
					return SortDirectionType.Ascending;
				case "Descending" :
					return SortDirectionType.Descending;
			}
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'SortDirectionType'.", value));
        }
	}
}
