/*
 * Returns fixed, hard-coded product details, creating a new ProductInfo object on every call.
 */
using Rebex;

namespace Rebex.FileTransfer
{
	internal static class ProductInfoProvider
	{
		public static ProductInfo GetProductInfo()
		{
			return new ProductInfo(ProductId.FileTransfer, "FileTransfer", 9561, "7.0.9561", ".NET Core 3.1", PlatformKind.NetCore);
		}
	}
}
