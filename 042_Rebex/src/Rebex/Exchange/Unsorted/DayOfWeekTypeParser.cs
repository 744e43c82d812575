/*
 * Parses a day name into DayOfWeekType, covering the seven weekdays plus the three grouping values
 * Day, Weekday and WeekendDay.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class DayOfWeekTypeParser
	{
		/// <summary>
		/// Matching is ordinal and case-sensitive with no trimming, so "Monday" succeeds while
		/// "monday", "Mon" or "Monday " throws. The result is the library's own DayOfWeekType, not
		/// System.DayOfWeek.
		/// </summary>
		public static DayOfWeekType Parse(string p0)
		{
			switch (p0)
			{
				case "Sunday":
					return DayOfWeekType.Sunday;
				case "Monday":
					return DayOfWeekType.Monday;
				case "Tuesday":
					return DayOfWeekType.Tuesday;
				case "Wednesday":
					return DayOfWeekType.Wednesday;
				case "Thursday":
					return DayOfWeekType.Thursday;
				case "Friday":
					return DayOfWeekType.Friday;
				case "Saturday":
					return DayOfWeekType.Saturday;
				case "Day":
					return DayOfWeekType.Day;
				case "Weekday":
					return DayOfWeekType.Weekday;
				case "WeekendDay":
					return DayOfWeekType.WeekendDay;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'DayOfWeekType'.", p0));
			}
		}
	}
}
