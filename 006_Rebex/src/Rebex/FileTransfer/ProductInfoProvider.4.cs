/*
 * Returns hard-coded product metadata, building a new ProductInfo on every call.
 */
namespace Rebex.FileTransfer
{
    static class ProductInfoProvider
    {
        public static ProductInfo GetProductInfo()
        {
            // The numeric argument repeats the version string's last part.
            return new ProductInfo(ProductKind.FileTransfer, "FileTransfer", 9209, "7.0.9209", ".NET Framework 4.6-4.8", ProductChannel.Release);
        }
    }
}
