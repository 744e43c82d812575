/*
 * Builds a new ProductInfo from hard-coded product, version and platform values on each call.
 */
namespace Rebex.Security
{
	internal static class Assemblies
	{
		public static ProductInfo GetProductInfo()
		{
			return new ProductInfo(ProductType.FileTransfer, "FileTransfer", 9048, "7.0.9048", ".NET Framework 4.6-4.8", PlatformType.Net);
		}
	}
}
