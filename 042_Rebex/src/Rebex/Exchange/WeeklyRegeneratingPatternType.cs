/*
 * Regenerating weekly pattern with only the inherited Interval field.
 */
namespace Rebex.Exchange
{
	internal class WeeklyRegeneratingPatternType:RegeneratingPatternBaseType
	{
	}
}
