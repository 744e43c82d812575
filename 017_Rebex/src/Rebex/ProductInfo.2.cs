/*
 * Returns a new object built from fixed constant values on every call.
 */
namespace Rebex
{
    internal static class ProductInfo
    {
        public static YP GetProductInfo()
        {
            return new YP(
                JP.Telnet,
                "Telnet", 6534, "2017 R6.1",
                ".NET 4.0-4.7", GP.None);
        }
    }
}
