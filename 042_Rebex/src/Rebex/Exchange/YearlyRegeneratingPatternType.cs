/*
 * Regenerating yearly pattern with only the inherited Interval.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class YearlyRegeneratingPatternType:RegeneratingPatternBaseType
	{
	}
}
