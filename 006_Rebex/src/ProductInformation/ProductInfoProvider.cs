/*
 * Returns a fixed product description, building a new ProductInfo object with the same constant
 * values on every call.
 */
namespace ProductInformation
{
    internal static class ProductInfoProvider
    {
        public static ProductInfo GetProductInfo()
        {
            return new ProductInfo(ProductFlags.FileTransfer, "FileTransfer", 9083, "7.0.9083", ".NET Framework 4.0-4.8", TargetPlatform.NetFramework);
        }
    }
}
