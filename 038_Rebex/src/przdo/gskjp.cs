// Written from its caller (vgszy.rznoi; its twin BCryptUsageHelper.IsInRange calls the same check as RangeHelper.IsInclusiveInRange).
namespace przdo
{
	internal static class gskjp
	{
		/// <summary>
		/// Whether the value lies between the two bounds, both inclusive.
		/// </summary>
		internal static bool snuzu(int value, int minimum, int maximum)
		{
			return value >= minimum && value <= maximum;
		}
	}
}
