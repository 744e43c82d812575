namespace ipksn {
    /// <summary>
    /// Represents Rebex.FileTransfer Bundle version.
    /// </summary>
    static class BundleVersion {
        
        /// <summary>
        /// Builds an instance of BundleInfo.
        /// </summary>
        public static uitgl Create() {
            // Build number 9797 must match the build part of the version text "8.0.9797"; update
            // both together.
            return new uitgl(Rebex.Product.AdvancedFileTransfer, "FileTransfer", 9797, "8.0.9797", ".NET Framework 4.0-4.8", Rebex.Internal.VersionInfo.Assembly);
        }
    }
}
