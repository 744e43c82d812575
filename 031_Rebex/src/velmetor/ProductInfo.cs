/*
 * Builds a new bodda from fixed constants on every call, caching nothing.
 */
namespace velmetor
{
	internal static class ProductInfo
	{
		public static bodda GetComponentInfo()
		{
			return new bodda((rkoro)65536U, "Time", 9673, "8.0.9673", ".NET Compact Framework 3.9", (beith)1);
		}
	}
}
