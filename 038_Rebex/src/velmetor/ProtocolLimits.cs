/*
 * Indexes run from 0 to MaxIndex, so MaxIndex is always Count - 1.
 */
namespace velmetor
{
	internal static class ProtocolLimits
	{
		internal const int MaxIndex = 15;

		internal const int Count = 16;
	}
}
