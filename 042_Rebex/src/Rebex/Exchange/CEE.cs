/*
 * Parses a body-type token into BodyTypeResponseType. The three labels match the member names
 * exactly and case-sensitively, so "HTML" parses but "Html" throws.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class CEE
	{
		public CEE()
		{
		}
		
		public static BodyTypeResponseType D(string value)
		{
			switch (value) 
			{
				case "Best" :
					return BodyTypeResponseType.Best;
				case "HTML" :
					return BodyTypeResponseType.HTML;
				case "Text" :
					return BodyTypeResponseType.Text;
			}
            // Null input lands here too.
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'BodyTypeResponseType'.", value));
        }
	}
}
