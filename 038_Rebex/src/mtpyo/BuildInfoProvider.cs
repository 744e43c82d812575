/*
 * Builds product build metadata from hard-coded constants, returning a new ProductBuildInfo on
 * each GetBuildInfo call.
 */
namespace mtpyo
{
        static class BuildInfoProvider
        {
                public static ProductBuildInfo GetBuildInfo()
                {
                        return new ProductBuildInfo(ProductKind.Common, "Common", 9448, "7.0.9448", ".NET 9", BuildVariant.Default);
                }
        }
}
