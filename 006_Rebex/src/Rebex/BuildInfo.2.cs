/*
 * Reports fixed product and build details for this build.
 */
namespace Rebex
{
    internal static class BuildInfo
    {
        public static ProductInfo GetProductInfo()
        {
            // Each call builds a new object from the same literal values.
            return new ProductInfo(ProductKind.FileTransfer, "FileTransfer", 9313, "7.0.9313", ".NET 8", ReleaseKind.Release);
        }
    }
}
