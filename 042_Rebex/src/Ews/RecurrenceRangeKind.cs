/*
 * Internal enum of five range kinds numbered 0 to 4; Unspecified is zero.
 */
namespace Ews
{
	internal enum RecurrenceRangeKind
	{
		Unspecified,
		NoEnd,
		EndDate,
		Numbered,
		Other
	}
}
