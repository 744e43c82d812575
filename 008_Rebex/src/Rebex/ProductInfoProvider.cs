/*
 * Returns a new ProductInfo built from constant values on every call.
 */
namespace Rebex
{
	internal static class ProductInfoProvider
	{
		public static ProductInfo GetProductInfo()
		{
			return new ProductInfo(ProductFamily.Sftp, "Sftp", 6461, "2017 R5", ".NET 4.0-4.7", ProductEdition.Unlimited);
		}
	}
}
