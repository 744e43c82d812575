/*
 * Parses "Day", "Month" or "Total" into UMCDRGroupByType with a case-sensitive switch.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class UMCDRGroupByTypeParser
	{
		public static UMCDRGroupByType Parse(string value)
		{
			switch (value)
			{
				case "Day":
					return UMCDRGroupByType.Day;
				case "Month":
					return UMCDRGroupByType.Month;
				case "Total":
					return UMCDRGroupByType.Total;
				// Values such as "Week", or null, throw InvalidOperationException.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'UMCDRGroupByType'.", value));
			}
		}
	}
}
