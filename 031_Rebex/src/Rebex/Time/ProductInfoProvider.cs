/*
 * Each call returns a new ProductInfo holding fixed values for the Time product on the Compact
 * Framework platform.
 */
namespace Rebex.Time {
    internal static class ProductInfoProvider {
        public static ProductInfo GetProductInfo() {
            return new ProductInfo(ProductCode.Time, "Time", 9820, "8.0.9820", ".NET Compact Framework 3.9", TargetPlatform.CompactFramework);
        }
    }
}
