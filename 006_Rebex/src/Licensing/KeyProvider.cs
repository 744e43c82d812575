/*
 * Supplies a fixed product description for licensing, taking no input.
 */
namespace Licensing {
    internal static class KeyProvider {
        public static ProductInfo GetProductInfo() {
            // Each call constructs a new instance holding the same constants.
            return new ProductInfo(ProductCode.FileTransfer, "FileTransfer", 7733, "R5.1", ".NET Standard 2.1", TargetPlatform.NetStandard);
        }
    }
}
