/*
 * Builds a fixed product description from hard-coded kind, name, build number, version text,
 * framework range and distribution kind.
 */
namespace Versioning {
    internal static class ProductInfoProvider {
        public static ProductInfo GetProductInfo() {
            // Constructs a new instance on every call rather than reusing one.
            return new ProductInfo(
                ProductKind.FileTransfer,
                "FileTransfer",
                9313,
                "7.0.9313",
                ".NET Framework 4.0-4.8",
                DistributionKind.Installed);
        }
    }
}
