/*
 * Returns a fixed product description for the time component, creating a new object on each call.
 */
namespace Rebex.Time
{
    internal static class ProductInfoProvider
    {
        public static ProductInfo GetProductInfo()
        {
            return new ProductInfo(ProductCode.Time, "Time", 8813, "R5.15", ".NET Compact Framework 3.9", BuildKind.Release);
        }
    }
}
