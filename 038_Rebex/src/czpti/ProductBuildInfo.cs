/*
 * Returns a new jdwbo on each call, filled with fixed build values.
 */
namespace czpti
{
	internal static class ProductBuildInfo
	{
		public static jdwbo Create()
		{
			// The number 9561 matches the last part of "7.0.9561".
			return new jdwbo(govsp.yckvv, "Common", 9561, "7.0.9561", ".NET 7", rocfc.hlply);
		}
	}
}
