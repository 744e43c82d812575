/*
 * Returns one fixed, hard-coded product description for this build.
 */
namespace sihpa;


static class BuildInfo
{
    public static ProductInfo GetProductInfo()
    {
        // Each call creates a new object with identical values.
        return new ProductInfo(ProductKind.Common, "Common", 8943, "7.0.8943", ".NET 8.0", TargetPlatform.Net80);
    }
}
