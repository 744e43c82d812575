/*
 * Converts one of four exact, case-sensitive strings into a CalendarItemTypeType value, where the
 * text must equal the member name, as in "RecurringMaster".
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class CalendarItemTypeTypeParser
	{
		public static CalendarItemTypeType Parse(string p0)
		{
			switch (p0)
			{
				case "Single":
					return CalendarItemTypeType.Single;
				case "Occurrence":
					return CalendarItemTypeType.Occurrence;
				case "Exception":
					return CalendarItemTypeType.Exception;
				case "RecurringMaster":
					return CalendarItemTypeType.RecurringMaster;
				// Null, empty or differently cased input such as "single" lands here and raises
				// InvalidOperationException.
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'CalendarItemTypeType'.", p0));
			}
		}
	}
}
