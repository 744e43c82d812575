/*
 * Regenerating monthly pattern with only the inherited Interval.
 */
namespace Rebex.Exchange
{
	internal class MonthlyRegeneratingPatternType:RegeneratingPatternBaseType
	{
	}
}
