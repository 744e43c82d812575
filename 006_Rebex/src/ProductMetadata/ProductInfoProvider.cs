/*
 * Returns a hard-coded product description; nothing is read from configuration or kept between
 * calls.
 */
namespace ProductMetadata {
    internal static class ProductInfoProvider {
        public static ProductInfo GetProductInfo() {
            // Each call builds a new ProductInfo.
            return new ProductInfo(ProductCode.FileTransfer, "FileTransfer", 9797, "8.0.9797", ".NET 10", BuildFlavor.Core);
        }
    }
}
