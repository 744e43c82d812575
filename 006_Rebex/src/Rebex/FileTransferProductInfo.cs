/*
 * Builds a fixed product description from constant values, creating a new instance on every call.
 */
namespace Rebex
{
    internal static class FileTransferProductInfo
    {
        public static ProductInfo GetProductInfo()
        {
            return new ProductInfo(ProductKind.FileTransfer, "FileTransfer", 9709, "8.0.9709", ".NET 7", ProductPlatform.NetCore);
        }
    }
}
