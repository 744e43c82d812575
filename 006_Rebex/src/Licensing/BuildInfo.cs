/*
 * Returns a new, hard-coded product description on each call, including version and platform
 * strings and a trial license kind.
 */
namespace Licensing
{
    static class BuildInfo
    {
        public static ProductInfo GetProductInfo()
        {
            return new ProductInfo(ProductKind.FileTransfer, "FileTransfer", 9048, "7.0.9048", ".NET Core 3.1", LicenseKind.Trial);
        }
    }
}
