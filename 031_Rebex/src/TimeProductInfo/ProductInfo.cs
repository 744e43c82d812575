/*
 * Returns a fixed product header for the Time product on the .NET Compact Framework 3.5 platform.
 */
using Rebex;

namespace TimeProductInfo
{
    internal static class ProductInfo
    {
        public static ProductHeader GetProductHeader()
        {
            // Each call builds a new header from literal values.
            return new ProductHeader(
                Product.Time,
                "Time",
                9820,
                "8.0.9820",
                ".NET Compact Framework 3.5",
                ProductPlatforms.CompactFramework);
        }
    }
}
