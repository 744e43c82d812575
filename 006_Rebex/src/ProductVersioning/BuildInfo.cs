/*
 * Returns hard-coded build metadata; each call constructs a new ProductInfo from constants.
 */
namespace ProductVersioning {
    internal static class BuildInfo {
        public static ProductInfo GetProductInfo() {
            return new ProductInfo(ProductId.FileTransfer, "FileTransfer", 9448, "8.0.9448", ".NET 9", BuildKind.Release);
        }
    }
}
