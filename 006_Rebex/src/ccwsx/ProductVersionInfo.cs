/*
 * Builds one fixed wacpr record with the FileTransfer product, build 9709, version "8.0.9709", the
 * .NET Compact Framework 3.5 target and TrialMode.
 */
namespace ccwsx
{
	internal static class ProductVersionInfo
	{
		public static wacpr Create()
		{
			return new wacpr(mzgvg.FileTransfer, "FileTransfer", 9709, "8.0.9709", ".NET Compact Framework 3.5", frkvd.TrialMode);
		}
	}
}
