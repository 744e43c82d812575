/*
 * Internal enum of nine filters numbered 0 to 8; All is zero.
 */
namespace Ews
{
	internal enum RecurrenceFilter
	{
		All,
		Single,
		Occurrence,
		Exception,
		RecurringMaster,
		NonRecurring,
		RecurringOnly,
		ExceptionsOnly,
		OccurrencesOnly
	}
}
