using Rebex;

namespace Rebex.FileTransfer {
    /// <summary>
    /// Static factory with no state, so every call builds a new manifest from the same fixed
    /// values; the build number and the last part of the version string (8943) are kept equal by
    /// hand.
    /// </summary>
    internal static class ProductManifestProvider
    {
        /// <summary>
        /// Creates product manifest.
        /// </summary>
        /// <returns>Product manifest for FileTransfer.</returns>
        public static ProductManifest CreateManifest()
        {
            // Product (assembly) that this manifest describes
            ProductId product = ProductId.FileTransfer;

            // Product's display name
            string name = "FileTransfer";

            // Current build's number
            int build = 8943;

            // Current build's official version number. Usually <major>.<minor> or <major>.<minor>.<service pack>
            string version = "7.0.8943";

            // Target platform, e.g. ".NET Framework 3.5 SP1"
            string target = ".NET Framework 3.5 SP1";

            // Product's role in evaluation context
            ManifestType type = ManifestType.FileTransfer;

            // Arguments are positional, so their order must match the ProductManifest constructor.
            return new ProductManifest(product, name, build, version, target, type);
        }
    }
}
