/*
 * Wraps an inner file system provider so every path it transforms goes through
 * HybridPathHelper.ApplyAlias, and exposes the alias read from the hybrid settings.
 */
using System.Collections.Concurrent;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Hybrid
{
    /// <summary>
    /// Provides an alias in front of the file path when using the Hybrid filesystem provider.
    /// </summary>
    class HybridFsAliasPathProviderDecorator : FileSystemProviderDecorator
    {
        private const string ProviderName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(FileSystemProviderBase innerProvider, FileSystemProviderSettings settings) : base(innerProvider, settings)
        {
        }

        public override string AliasPath
        {
            get
            {
                // Initialization is ensured before Options is read, so the alias can be queried
                // first.
                EnsureInitialized();
                return this.Options.HybridSettings.AliasPath;
            }
        }

        protected override NodePath TransformPath(NodePath path, PathTransformMode mode)
        {
            // Paths in either mode go to the helper with this instance, giving it access to
            // AliasPath.
            return HybridPathHelper.ApplyAlias(path, mode, this);
        }

        public override string ToString()
        {
            // Returns a fixed name whatever the inner provider is.
            return ProviderName;
        }
    }
}
