/*
 * Recurring transition on a fixed Day of the inherited Month.
 */
namespace Rebex.Exchange
{
	internal class RecurringDateTransitionType:RecurringTimeTransitionType
	{
		public int Day;
	}
}
