/*
 * Builds a new, fixed product descriptor for the TLS component on each call.
 */
namespace TlsInternal
{
    internal static class ProductInfoProvider
    {
        public static ProductInfo GetProductInfo()
        {
            return new ProductInfo(ProductComponent.Tls, "Tls", 9820, "8.0.9820", ".NET Standard 2.0", ProductPlatform.NetStandard);
        }
    }
}
