/*
 * Returns a fixed, hard-coded version record for the FileTransfer product, creating a new one on
 * each call.
 */
namespace Rebex
{
	internal static class ProductInfo
	{
		public static ProductVersionInfo GetProductVersion()
		{
			return new ProductVersionInfo(ProductId.FileTransfer, "FileTransfer", 9209, "7.0.9209", ".NET 9", TargetPlatform.NetCore);
		}
	}
}
