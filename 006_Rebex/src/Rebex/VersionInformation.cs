/*
 * Builds a new ProductInfo from hard-coded constant arguments on every call; nothing is cached.
 */
namespace Rebex
{
    internal static class VersionInformation
    {
        public static ProductInfo GetProductInfo()
        {
            return new ProductInfo(ProductCode.FileTransfer, "FileTransfer", 9119, "7.0.9119", ".NET Standard 2.1", TargetPlatform.NetStandard);
        }
    }
}
