/*
 * Each Create call returns a new ProductInfo built from the same fixed literal values.
 */
namespace ProductSetup
{
    internal static class ProductInfoFactory
    {
        public static ProductInfo Create()
        {
            return new ProductInfo(ProductKind.FileTransfer, "FileTransfer", 9083, "7.0.9083", ".NET 7.0", TargetPlatform.NetCore);
        }
    }
}
