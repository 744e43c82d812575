/*
 * Returns a hard-coded ProductInfo for the FileTransfer product, building a new instance on every
 * call.
 */
namespace zggch
{
    internal static class FileTransferProductInfo
    {
        public static ProductInfo GetProductInfo()
        {
            return new ProductInfo(ProductKind.FileTransfer, "FileTransfer", 8720, "7.0.8720", ".NET Framework 4.6-4.8", ProductFlags.None);
        }
    }
}
