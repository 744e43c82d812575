/*
 * Supplies hard-coded product details for the file-transfer component.
 */
namespace Rebex.FileTransfer
{
	internal static class ProductInfoProvider
	{
		public static ProductInfo GetProductInfo()
		{
			// A new instance is built on every call; nothing is cached.
			return new ProductInfo(
				ProductKind.FileTransfer,
				"FileTransfer",
				9313,
				"7.0.9313",
				".NET 6",
				ReleaseKind.Release);
		}
	}
}
