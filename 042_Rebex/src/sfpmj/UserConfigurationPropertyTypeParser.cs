/*
 * Maps five property-selection strings onto wsjel members through an exact, case-sensitive switch.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class UserConfigurationPropertyTypeParser
	{
		public static wsjel Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "Id":
				return wsjel.kcxdp;
			case "Dictionary":
				return wsjel.zguyv;
			case "XmlData":
				return wsjel.dwrio;
			case "BinaryData":
				return wsjel.xmnwc;
			// "All" is matched as its own string and yields the single member xlqis, with no
			// combining of the other cases.
			case "All":
				return wsjel.xlqis;
			// Null, empty or other text throws InvalidOperationException naming the value.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'UserConfigurationPropertyType'.", new object[] { value }));
			}
		}
	}
}
