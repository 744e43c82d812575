/*
 * Supplies fixed product details for the FileTransfer component through one static method.
 */
namespace Rebex.FileTransfer {
    internal static class ProductInfoProvider {


        public static ProductInfo GetProductInfo() {
            // Each call builds a new instance; nothing is cached between calls.
            return new ProductInfo(ProductId.FileTransfer, "FileTransfer", 9391, "7.0.9391", ".NET 9", TargetPlatform.NetCore);
        }
    }
}
