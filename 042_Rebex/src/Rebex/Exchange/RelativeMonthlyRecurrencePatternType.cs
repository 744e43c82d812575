/*
 * Monthly pattern by weekday and weekday index, with the inherited Interval.
 */
namespace Rebex.Exchange
{
	internal class RelativeMonthlyRecurrencePatternType:IntervalRecurrencePatternBaseType
	{
		public DayOfWeekType DaysOfWeek;

		public DayOfWeekIndexType DayOfWeekIndex;
	}
}
