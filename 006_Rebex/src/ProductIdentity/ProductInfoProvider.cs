/*
 * Supplies a fixed product description from hard-coded values, creating a new ProductInfo on every
 * call.
 */
namespace ProductIdentity
{
    using Products;
    using Platforms;

    static class ProductInfoProvider
    {
        public static ProductInfo GetProductInfo()
        {
            // The numeric argument 9820 matches the last component of the version string
            // "8.0.9820".
            return new ProductInfo(ProductKind.FileTransfer, "FileTransfer", 9820, "8.0.9820", ".NET Framework 4.6-4.8", TargetPlatform.NetFramework);
        }
    }
}
