/*
 * Abstract base adding Interval to patterns; the absolute and relative yearly patterns bypass it.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal abstract class IntervalRecurrencePatternBaseType:RecurrencePatternBaseType
	{
		public int Interval;
	}
}
