/*
 * Returns hardcoded product details, building a new descriptor on every call.
 */
namespace ProductData
{
    internal static class ProductInfo
    {
        public static ProductDescriptor GetProductInfo()
        {
            // The build number 9147 also ends the version string.
            return new ProductDescriptor(ProductKind.FileTransfer, "FileTransfer", 9147, "7.0.9147", ".NET 6.0", ReleaseKind.Release);
        }
    }
}
