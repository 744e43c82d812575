/*
 * Returns fixed product details, building a new object per call.
 */
namespace norleno
{
	internal static class BuildInfo
	{
		public static oedbf GetProductInfo()
		{
			return new oedbf(wpdqv.FileTransfer, "FileTransfer", 9209, "7.0.9209", ".NET Core 3.1", rhdai.Trial);
		}
	}
}
