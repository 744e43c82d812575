/*
 * Builds a new mejbe from fixed values on each call.
 */
namespace gxmkg
{
	internal static class uhhww
	{
		public static mejbe wjkfj()
		{
			return new mejbe(
				(tilgz)131072,
				"Zip",
				9537,
				"8.0.9537",
				".NET 8",
				(pnwaj)0
				);
		}
	}
}
