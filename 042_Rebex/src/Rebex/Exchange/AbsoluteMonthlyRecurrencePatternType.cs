/*
 * Monthly recurrence on a fixed day number, adding DayOfMonth to the inherited Interval.
 */
namespace Rebex.Exchange
{
	internal class AbsoluteMonthlyRecurrencePatternType:IntervalRecurrencePatternBaseType
	{
		public int DayOfMonth;
	}
}
