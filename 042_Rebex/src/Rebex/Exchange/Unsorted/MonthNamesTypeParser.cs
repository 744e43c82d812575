/*
 * Parses a full English month name into MonthNamesType and accepts only the twelve capitalised
 * full names.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class MonthNamesTypeParser
	{
		/// <summary>
		/// Abbreviations like "Jan", numbers like "1" and lower-case "january" are all rejected,
		/// since the switch compares the whole string ordinally and nothing is trimmed or
		/// normalised.
		/// </summary>
		public static MonthNamesType Parse(string p0)
		{
			switch (p0)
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
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'MonthNamesType'.", p0));
			}
		}
	}
}
