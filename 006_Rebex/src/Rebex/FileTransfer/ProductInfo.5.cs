/*
 * Returns fixed version metadata for the FileTransfer product, building a new ProductVersionInfo
 * object on every call.
 */
namespace Rebex.FileTransfer
{
    internal static class ProductInfo
    {
        public static ProductVersionInfo GetProductInfo()
        {
            return new ProductVersionInfo(ProductKind.FileTransfer, "FileTransfer", 9709, "8.0.9709", ".NET Standard 2.1", TargetPlatform.NetStandard);
        }
    }
}
