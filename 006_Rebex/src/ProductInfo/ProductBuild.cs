/*
 * Returns a new build description built from hardcoded constant values on each call.
 */
namespace ProductInfo;

internal static class ProductBuild
{
    public static ProductBuildInfo Create()
    {
        return new ProductBuildInfo(ProductKind.FileTransfer, "FileTransfer", 9673, "8.0.9673", ".NET 6", ReleaseMonth.May_2025);
    }
}
