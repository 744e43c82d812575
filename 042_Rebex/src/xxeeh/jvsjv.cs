/*
 * Declares the twelve month names for serialization in the Exchange types namespace, and a parser
 * that maps each exact English month name back to its member. Any other text, such as an
 * abbreviation or a number, makes the parser throw.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace xxeeh
{
	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://schemas.microsoft.com/exchange/services/2006/typ" +
	    "es")]
	[DataContractAttribute(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
	public enum MonthNamesType
	{
		/// <summary>
		/// Members take their underlying values from their order, January 0 through December 11, so
		/// each value is one less than the usual calendar month number: June is 5, not 6.
		/// </summary>
		January,

		February,

		March,

		April,

		May,

		June,

		July,

		August,

		September,

		October,

		November,

		December,
	} // end enum MonthNamesType

	internal class MonthNamesTypeParser
	{
		public static MonthNamesType Parse(string value)
		{
			switch (value)
			{
				case "January":
					return MonthNamesType.January;
				case "February":
					return MonthNamesType.February;
				case "March":
					return MonthNamesType.March;
				case "April":
					return MonthNamesType.April;
				case "May":
					return MonthNamesType.May;
				case "June":
					return MonthNamesType.June;
				case "July":
					return MonthNamesType.July;
				case "August":
					return MonthNamesType.August;
				case "September":
					return MonthNamesType.September;
				case "October":
					return MonthNamesType.October;
				case "November":
					return MonthNamesType.November;
				case "December":
					return MonthNamesType.December;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'MonthNamesType'.", value));
			}
		}
	}
}
