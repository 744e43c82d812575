/*
 * Returns a product-information record for "Common", giving its version as both the code 9537 and
 * the string "8.0.9537", and ".NET 8" as its framework.
 */
namespace bovsh
{
    internal static class ProductInfoProvider
    {
        public static xwxpx GetProductInfo()
        {
            // Each call builds a new instance.
            return new xwxpx(
                uxegr.epecv,
                "Common",           // product name
                9537,               // VERSION CODE
                "8.0.9537",         // VERSION
                ".NET 8",           // FRAMEWORK
                pqizr.vrywd
            );
        }
    }
}
