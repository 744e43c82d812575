/*
 * Builds a fixed ProductInfo for the Telnet product, its framework range and edition.
 */
using Rebex;

namespace TelnetCore
{
	internal static class TelnetProductInfo
	{
		public static ProductInfo Create()
		{
			return new ProductInfo(ProductKind.Telnet, "Telnet", 0x1e4d, "R5.1", ".NET 4.6-4.8", ProductEdition.Standard);
		}
	}
}
