/*
 * Turns "Minimum" or "Maximum" into AggregateType. Abbreviations such as "Min" and different
 * casing do not match and throw InvalidOperationException.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class REE
	{
		public REE()
		{
		}
		
		public static AggregateType D(string value)
		{
			switch (value) 
			{
				case "Minimum" :
					return AggregateType.Minimum;
				case "Maximum" :
					return AggregateType.Maximum;
			}
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'AggregateType'.", value));
        }
	}
}
