/*
 * Returns a fixed product descriptor for the Time component on the Compact Framework platform.
 */
namespace Rebex
{
    internal static class TimeProductInfo
    {
        public static ProductInfo GetProductInfo()
        {
            // Each call builds a new instance from constant arguments.
            return new ProductInfo(ProductKind.Time, "Time", 9050, "R5.17", ".NET Compact Framework 3.5", ProductPlatform.CompactFramework);
        }
    }
}
