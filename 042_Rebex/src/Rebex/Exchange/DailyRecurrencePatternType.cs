/*
 * Daily recurrence pattern; it needs nothing beyond the inherited Interval.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class DailyRecurrencePatternType:IntervalRecurrencePatternBaseType
	{
	}
}
