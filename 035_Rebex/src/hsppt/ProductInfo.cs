/*
 * Returns fixed product metadata, building a new instance on each call.
 */
using piaxo;

namespace hsppt;

internal static class ProductInfo
{
	public static xajpw GetProductInfo()
	{
		return new xajpw(sizyj.Tls, "Tls", 9673, "8.0.9673", ".NET 9", rgole.NetCore);
	}
}
