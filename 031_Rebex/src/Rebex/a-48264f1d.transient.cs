/*
 * Supplies this build's fixed product metadata, such as version and target framework.
 */
namespace Rebex {
    internal static class BuildInfo {
        public static ProductInfo GetProductInfo() {
            return new ProductInfo(ProductId.Time, "Time", 9820, "8.0.9820", ".NET Framework 2.0-3.5", ReleaseKind.Release);
        }
    }
}
