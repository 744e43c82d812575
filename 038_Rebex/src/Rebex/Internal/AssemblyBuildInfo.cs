namespace Rebex.Internal;

/// <summary>
/// Provides build information for this assembly.
/// </summary>
internal static class AssemblyBuildInfo
{
    /// <summary>
    /// Builds a new instance on every call; the values are fixed for this build.
    /// </summary>
    public static ProductBuildInfo GetBuildInfo()
    {
        return new ProductBuildInfo(ProductComponent.Common, "Common", 8755,
            "7.0.8755", ".NET 8.0",
            BuildPlatform.NetCore);
    }
}
