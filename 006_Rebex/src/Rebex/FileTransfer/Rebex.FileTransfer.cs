/*
 * Supplies fixed product details for the file transfer component, building a new description on
 * every call.
 */
namespace Rebex.FileTransfer
{
    internal static class PlatformInfo
    {
        public static ProductInfo GetProductInfo()
        {
            return new ProductInfo(ProductKind.FileTransfer, "FileTransfer", 9561, "7.0.9561", ".NET Framework 4.6-4.8", BuildKind.Release);
        }
    }
}
