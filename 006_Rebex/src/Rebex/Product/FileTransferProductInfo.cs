/*
 * Builds a new ProductInfo, with fixed file transfer and platform values, on each call.
 */
namespace Rebex.Product {
    internal static class FileTransferProductInfo {
        public static ProductInfo GetProductInfo() {
            return new ProductInfo(ProductKind.FileTransfer, "FileTransfer", 7501, "2020 R3", ".NET 4.6-4.8", PlatformKind.NetFramework46);
        }
    }
}
