/*
 * Returns fixed version details for the Common module.
 */
using telvetec.Versioning;
#pragma warning disable


namespace telvetec;

static class BuildInfo
{
    public static ProductVersionInfo GetVersionInfo()
    {
        // Each call builds a new record from constant values.
        return new ProductVersionInfo(ProductModule.Common, "Common", 9448, "8.0.9448", ".NET 9", ReleaseKind.Release);
    }
}
