/*
 * Supplies fixed product details; each call builds a new ProductInfo from hard-coded values.
 */
namespace ProductLicensing
{
	internal static class ProductInfoProvider
	{
		public static ProductInfo GetProductInfo()
		{
			return new ProductInfo(
				ProductCode.FileTransfer,
				"FileTransfer",
				9709,
				"8.0.9709",
				".NET 5",
				PlatformKind.DotNetCore
			);
		}
	}
}
