/*
 * Yearly recurrence on a given day of a given month; unlike the monthly form, it has no Interval.
 */
namespace Rebex.Exchange
{
	internal class AbsoluteYearlyRecurrencePatternType:RecurrencePatternBaseType
	{
		public int DayOfMonth;

		public MonthNamesType Month;
	}
}
