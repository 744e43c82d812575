namespace Rebex.FileTransfer
{
    /// <summary>
    /// Metadata about this Rebex FileTransfer distribution build.
    /// </summary>
    internal static class BuildMetadata
    {
        /// <summary>
        /// Builds a new ProductBuildInfo on every call, so callers never share one instance.
        /// </summary>
        public static ProductBuildInfo GetBuildInfo()
        {
            // The build number 9820 matches the last part of the version text "8.0.9820".
            return new ProductBuildInfo(
            ProductCode.FileTransfer, "FileTransfer", 9820, "8.0.9820", ".NET 11", TargetPlatform.NetCore);
        }    
    }
}
