/*
 * Builds a new ProductInfo from constant product, version and platform values.
 */
namespace Rebex.Time.Internal
{
	internal static class ProductInfoProvider
	{
		public static ProductInfo GetInfo()
		{
			return new ProductInfo(ProductCode.Time, "Time", 9797, "8.0.9797", ".NET Framework 2.0-3.5", PlatformKind.NetFramework);
		}
	}
}
