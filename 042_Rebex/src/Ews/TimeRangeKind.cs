/*
 * Internal enum of four range kinds numbered 0 to 3; None is zero.
 */
namespace Ews
{
	internal enum TimeRangeKind
	{
		None,
		Absolute,
		Relative,
		Recurring
	}
}
