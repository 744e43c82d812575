/*
 * Returns a new, fixed ProductInfo describing the Telnet component on every call.
 */
namespace Rebex.Telnet.Internal
{
	static class ProductInfoProvider
	{
		public static ProductInfo GetProductInfo()
		{
			return new ProductInfo(ProductCode.Telnet, "Telnet", 9448, "7.0.9448", ".NET Framework 4.0-4.8", ProductPlatform.NetFramework);
		}
	}
}
