/*
 * Supplies this assembly's product details as a ProductInfo built from constant values.
 */
namespace Rebex.FileTransfer {
    internal static class AssemblyProductInfo {
        public static ProductInfo GetProductInfo() {
            // Each call constructs a new ProductInfo; nothing is cached between calls.
            return new ProductInfo(ProductPlatform.MicrosoftFramework46, "FileTransfer", 8865, "7.0.8865", ".NET Framework 4.6-4.8", ProductEdition.Professional);
        }
    }
}
