/*
 * Returns fixed Telnet product metadata: build number, version string, target framework and full
 * edition.
 */
namespace Rebex.Net
{
	internal static class TelnetProductInfo
	{
		public static ProductInfo GetProductInfo()
		{
			return new ProductInfo(ProductFlags.Telnet, "Telnet", 9709, "8.0.9709", ".NET Standard 2.0", ProductEdition.Full);
		}
	}
}
