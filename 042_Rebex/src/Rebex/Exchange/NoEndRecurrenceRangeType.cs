/*
 * Open-ended recurrence range holding only the inherited StartDate.
 */
namespace Rebex.Exchange
{
	internal class NoEndRecurrenceRangeType:RecurrenceRangeBaseType
	{
	}
}
