/*
 * Returns a hard-coded product descriptor, creating a new instance on each call.
 */
namespace Versioning
{
	static class ProductVersionInfo
	{
		public static ProductInfo GetProductInfo()
		{
			return new ProductInfo(ProductKind.Time, "Time", 9050, "R5.17", ".NET Compact Framework 3.9", PlatformKind.CompactFramework);
		}
	}
}
