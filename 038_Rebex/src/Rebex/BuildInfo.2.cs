/*
 * Reports fixed version details for the Common product on the NetCore platform.
 */
namespace Rebex
{
    internal static class BuildInfo
    {
        public static ProductInfo.VersionInfo GetVersionInfo()
        {
            // Builds a new instance on each call.
            return new ProductInfo.VersionInfo(ProductInfo.ProductKind.Common, "Common", 8000, "R6.0", ".NET 6.0", ProductInfo.PlatformKind.NetCore);
        }
    }
}
