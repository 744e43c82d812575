/*
 * Recurring transition on a weekday and an occurrence number within the inherited Month.
 */
namespace Rebex.Exchange
{
	internal class RecurringDayTransitionType:RecurringTimeTransitionType
	{
		public string DayOfWeek;

		public int Occurrence;
	}
}
