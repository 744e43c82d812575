/*
 * Returns fixed build metadata for the file transfer component as one product info object.
 */
namespace Rebex.FileTransfer.Internal
{
    internal static class BuildInfo
    {
        public static ProductInfo GetProductInfo()
        {
            // Each call constructs a new instance; nothing is cached.
            return new ProductInfo(ProductKind.FileTransfer, "FileTransfer", 9673, "8.0.9673", ".NET Framework 4.6-4.8", PlatformKind.NetFramework);
        }
    }
}
