/*
 * Regenerating daily pattern with only the inherited Interval field.
 */
namespace Rebex.Exchange
{
	internal class DailyRegeneratingPatternType:RegeneratingPatternBaseType
	{
	}
}
