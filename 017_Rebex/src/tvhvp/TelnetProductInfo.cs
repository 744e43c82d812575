/*
 * Builds a fixed product-information record for Telnet, targeting .NET 6.0.
 */
namespace tvhvp;

internal static class TelnetProductInfo
{
	public static gxhdj GetProductInfo()
	{
		return new gxhdj((vouon)(1 << 13), "Telnet", 8755, "7.0.8755", ".NET 6.0", (ssgzt)1);
	}
}
