/*
 * Builds a fixed product-information record from constant values on every call.
 */
namespace blhug;

static class ProductMetadata
{
	public static qfhym GetProductInfo()
	{
		return new qfhym(tzhhs.wylvf, "Common", 9709, "8.0.9709", ".NET 7", zorpd.urxbg);
	}
}
