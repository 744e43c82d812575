/*
 * Yearly pattern by weekday index within a month; DaysOfWeek is a string here but an enum in the
 * monthly form.
 */
namespace Rebex.Exchange
{
	internal class RelativeYearlyRecurrencePatternType:RecurrencePatternBaseType
	{
		public string DaysOfWeek;

		public DayOfWeekIndexType DayOfWeekIndex;

		public MonthNamesType Month;
	}
}
