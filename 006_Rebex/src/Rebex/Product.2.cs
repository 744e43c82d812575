/*
 * Returns a new, fixed product description on each call, naming the Compact Framework platform.
 */
namespace Rebex
{
	internal static class Product
	{
		public static ProductInfo GetInfo()
		{
			return new ProductInfo(ProductCode.FileTransfer, "FileTransfer", 9673, "8.0.9673", ".NET Compact Framework 3.5", ProductPlatform.CompactFramework);
		}
	}
}
