namespace Ews.Internal
{
    /// <summary>
    /// Provides information about this package.
    /// </summary>
    internal static class PackageInfoProvider
    {

        /// <summary>
        /// Gets the package info.
        /// </summary>
        /// <returns></returns>
        public static PackageInfo GetPackageInfo()
        {
            // The returned info is built fresh on each call from fixed values, so no state is
            // shared between callers.
            return new PackageInfo(ProductKind.Ews, "Ews", 9820, "8.0.9820", ".NET Framework 2.0-3.5", PackageEdition.Regular);
        }
    }
}
