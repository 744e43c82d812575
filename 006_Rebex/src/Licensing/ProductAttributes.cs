/*
 * Supplies fixed licensing product details, built fresh on each call from constant values.
 */
namespace Licensing
{
    internal static class ProductAttributes
    {
        public static ProductInfo GetProductInfo()
        {
            // The integer argument equals the version string's final component.
            return new ProductInfo(LicenseProduct.FileTransfer, "FileTransfer", 9561, "7.0.9561", ".NET 5", LicensePlatform.Net5);
        }
    }
}
