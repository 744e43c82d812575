/*
 * Parses a shape token into DefaultShapeNamesType by exact name match. Unknown text does not fall
 * back to the Default member but throws instead.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class HEE
	{
		public HEE()
		{
		}
		
		public static DefaultShapeNamesType D(string value)
		{
			switch (value) 
			{
				case "IdOnly" :
					return DefaultShapeNamesType.IdOnly;
				case "Default" :
					return DefaultShapeNamesType.Default;
				case "AllProperties" :
					return DefaultShapeNamesType.AllProperties;
			}
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'DefaultShapeNamesType'.", value));
        }
	}
}
