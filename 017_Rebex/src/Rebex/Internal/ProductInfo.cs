/*
 * Returns fixed version metadata identifying the Telnet product build for .NET Core.
 */
namespace Rebex.Internal
{
	internal static class ProductInfo
	{
		public static ProductVersionInfo GetVersionInfo()
		{
			return new ProductVersionInfo(ProductCode.Telnet, "Telnet", 9083, "7.0.9083", ".NET 9.0", ProductPlatform.NetCore);
		}
	}
}
