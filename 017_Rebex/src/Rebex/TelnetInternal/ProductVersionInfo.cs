/*
 * Returns fixed product metadata for Telnet: identifier, name, build, version text, runtime and
 * license.
 */
namespace Rebex.TelnetInternal
{
	internal static class ProductVersionInfo
	{
		public static Rebex.ProductInfo GetProductInfo()
		{
			return new Rebex.ProductInfo(Rebex.ProductId.Telnet, "Telnet", 9048, "7.0.9048", ".NET 6.0", Rebex.License.Commercial);
		}
	}
}
