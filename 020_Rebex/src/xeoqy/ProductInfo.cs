/*
 * Returns a triwe built from fixed constants, among them the name "Security" and a version string.
 */
namespace xeoqy;

internal static class ProductInfo
{
	public static triwe Create()
	{
		return new triwe((jqoci)512, "Security", 9209, "7.0.9209", ".NET 7", (bavql)1);
	}
}
