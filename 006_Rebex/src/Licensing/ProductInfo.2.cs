namespace Licensing
{
    /// <summary>
    /// Provides the product identification data used by license checks.
    /// </summary>
    internal static class ProductInfo
    {
        /// <summary>
        /// Returns a new instance on every call; nothing is cached.
        /// </summary>
        public static ProductLicenseInfo GetLicenseInfo()
        {
            // The build number 9709 repeats the last segment of "8.0.9709", so change both
            // together.
            return new ProductLicenseInfo
            (
                ProductKind.FileTransfer,
                "FileTransfer",
                9709,
                "8.0.9709",
                ".NET Framework 4.0-4.8",
                PlatformKind.NetFramework
            );
        }
    }
}
