/*
 * Builds a new version-info object on each call from fixed product, version, platform and release
 * values.
 */
namespace Rebex.FileTransfer
{
	internal static class ProductInfo
	{
		public static ProductVersionInfo GetInfo()
		{
			return new ProductVersionInfo(ProductKind.FileTransfer, "FileTransfer", 9820, "8.0.9820", ".NET Standard 2.0", ReleaseKind.Release);
		}
	}
}
