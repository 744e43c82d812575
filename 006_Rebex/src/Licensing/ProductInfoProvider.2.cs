/*
 * Supplies fixed product details for a file transfer build on .NET Framework, creating a new
 * instance on every call.
 */
namespace Licensing
{
    internal static class ProductInfoProvider
    {
        public static ProductInfo GetProductInfo()
        {
            // The numeric argument equals the last component of the version string.
            return new ProductInfo(
                ProductKind.FileTransfer,
                "FileTransfer",
                8943,
                "7.0.8943",
                ".NET Framework 4.0-4.8",
                TargetPlatform.NetFramework
            );
        }
    }
}
