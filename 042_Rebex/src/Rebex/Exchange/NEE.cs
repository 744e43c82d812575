/*
 * Parses "Beginning" or "End" into IndexBasePointType. The match is exact and case-sensitive, and
 * every other input, null included, throws InvalidOperationException.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class NEE
	{
		public NEE()
		{
		}
		
		public static IndexBasePointType D(string value)
		{
			switch (value) 
			{
				case "Beginning" :
					return IndexBasePointType.Beginning;
				case "End" :
					return IndexBasePointType.End;
			}
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'IndexBasePointType'.", value));
        }
	}
}
