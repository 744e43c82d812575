/*
 * Weekly pattern with the days and the first weekday as strings, plus the inherited Interval.
 */
namespace Rebex.Exchange
{
	internal class WeeklyRecurrencePatternType:IntervalRecurrencePatternBaseType
	{
		public string DaysOfWeek;

		public string FirstDayOfWeek;
	}
}
