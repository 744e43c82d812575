/*
 * Abstract base of the daily, weekly, monthly and yearly regenerating patterns.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal abstract class RegeneratingPatternBaseType:IntervalRecurrencePatternBaseType
	{
	}
}
