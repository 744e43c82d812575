/*
 * Series rule combining one pattern subclass with one range subclass.
 */
namespace Rebex.Exchange
{
	internal class RecurrenceType
	{
		public RecurrencePatternBaseType Pattern;

		public RecurrenceRangeBaseType Range;
	}
}
