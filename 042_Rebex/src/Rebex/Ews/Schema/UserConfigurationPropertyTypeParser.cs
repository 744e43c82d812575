/*
 * Converts one property-selection string into UserConfigurationPropertyType, accepting five
 * spellings by exact match.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class UserConfigurationPropertyTypeParser
	{
		public static UserConfigurationPropertyType Parse(string value)
		{
			switch (value)
			{
				case "Id":
					return UserConfigurationPropertyType.Id;
				case "Dictionary":
					return UserConfigurationPropertyType.Dictionary;
				case "XmlData":
					return UserConfigurationPropertyType.XmlData;
				case "BinaryData":
					return UserConfigurationPropertyType.BinaryData;
				// Only one name is read per call, so a list such as "Id Dictionary" is not split
				// and throws.
				case "All":
					return UserConfigurationPropertyType.All;
				// Unmatched or null input throws InvalidOperationException.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'UserConfigurationPropertyType'.", value));
			}
		}
	}
}
