/*
 * Returns a new ppkkm built from fixed Tls, version and platform values.
 */
namespace rpolm
{
    internal static class ProductInfo
    {
        public static ppkkm GetProductInfo()
        {
            return new ppkkm(shtyw.Tls, "Tls", 9820, "8.0.9820", ".NET 6", cfnbk.NetCore);
        }
    }
}
