/*
 * Returns a new ProductInfo on each call, built entirely from hard-coded product, version and
 * framework values.
 */
namespace Rebex.FileTransfer {
    internal static class ProductInfoProvider {
        public static ProductInfo GetProductInfo() {
            return new ProductInfo(ProductCode.FileTransfer, "FileTransfer", 9048, "7.0.9048", ".NET Framework 3.5 SP1", ProductFlavor.Standard);
        }
    }
}
