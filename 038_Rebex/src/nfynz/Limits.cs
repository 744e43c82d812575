/*
 * Count is MaxIndex plus one, covering indexes 0 through 15.
 */
namespace nfynz;

internal static class Limits
{
	internal const int MaxIndex = 15;

	internal const int Count = 16;
}
