/*
 * Returns fixed metadata for the Telnet component: its name, build number, version string, target
 * framework and edition.
 */
namespace Rebex.Net.Internal
{
	static class ProductInfoProvider
	{
		public static ProductInfo GetProductInfo()
		{
			return new ProductInfo(
				ProductComponent.Telnet,
				"Telnet",
				9313,
				"7.0.9313",
				".NET 9",
				AssemblyEdition.Standard
			);
		}
	}
}
