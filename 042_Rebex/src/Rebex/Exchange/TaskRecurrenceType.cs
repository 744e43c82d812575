/*
 * Task recurrence with the same pattern-and-range shape as RecurrenceType.
 */
namespace Rebex.Exchange
{
	internal class TaskRecurrenceType
	{
		public RecurrencePatternBaseType Pattern;

		public RecurrenceRangeBaseType Range;
	}
}
