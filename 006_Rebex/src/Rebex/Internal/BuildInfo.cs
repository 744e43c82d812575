/*
 * Supplies fixed build metadata for the library as one version-info object.
 */
namespace Rebex.Internal {
internal static class BuildInfo
{
    /// <summary>
    /// Each call builds a new instance from constant values.
    /// </summary>
    public static ProductVersionInfo GetVersionInfo() {
        return new ProductVersionInfo(ProductId.FileTransfer, "FileTransfer", 9820, "8.0.9820", ".NET Compact Framework 3.5", ReleaseKind.Release);
    }
}
}
