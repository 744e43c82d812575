/*
 * Range that ends after NumberOfOccurrences, starting at the inherited StartDate.
 */
namespace Rebex.Exchange
{
	internal class NumberedRecurrenceRangeType:RecurrenceRangeBaseType
	{
		public int NumberOfOccurrences;
	}
}
