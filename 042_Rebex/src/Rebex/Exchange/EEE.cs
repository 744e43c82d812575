/*
 * Turns a quality token into the SuggestionQuality member of the same name, using an exact,
 * case-sensitive match.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class EEE
	{
		public EEE()
		{
		}
		
		public static SuggestionQuality D(string value)
		{
			switch (value) 
			{
				case "Excellent" :
					return SuggestionQuality.Excellent;
				case "Good" :
					return SuggestionQuality.Good;
				case "Fair" :
					return SuggestionQuality.Fair;
				case "Poor" :
					return SuggestionQuality.Poor;
			}
            // A numeric string such as "1" is not read as an enum value and throws like any
            // unknown name.
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'SuggestionQuality'.", value));
        }
	}
}
