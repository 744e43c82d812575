using System.Linq;

namespace Rebex.FileSystem.Hybrid
{
    /// <summary>
    /// Hybrid FileSystem feature implementation.
    ///
    /// Provider that uses original backing provider for all operations.
    /// Except translation of VfsPathMapping.RemoteAliasPath to VfsPathMapping.LocalAliasPath
    /// and reverse.
    /// </summary>

    class HybridFsAliasPathProviderDecorator : AliasPathProviderDecorator
    {

        private const string ProviderName =     @"HybridFsAliasPathProviderDecorator";

        /// <summary>
        /// Initialize provider.
        /// </summary>
        /// <param name="vfsProvider">Backing provider.</param>
        /// <param name="pathMapping">Local alias path mapping.</param>
        public HybridFsAliasPathProviderDecorator(VfsProvider vfsProvider, VfsPathMapping pathMapping) : base(vfsProvider, pathMapping) { }

        /// <summary>
        /// Alias path override. Obtain only from backing provider.
        /// Cannot be taken from cache because cache is stored
        /// under remote alias path =&gt; no cache hit.
        /// </summary>
        public override string AliasPath
        {
            get
            {
                // Runs before the backing provider is touched, so a disposed decorator stops here
                // instead of reaching into its backing provider.
                CheckDisposed();

                // Read through on every access rather than kept in a field, so the value always
                // matches the backing provider's current alias path.
                return BackingProvider.Info.AliasPath;
            }
        }

        /// <summary>
        /// Before VfsFileSystemInfo is sent to client
        /// the alias path translation is applied.
        /// </summary>
        protected override VfsFileSystemInfo TranslateFileSystemInfoForClient(VfsFileSystemInfo entry, VfsInfoCache cache)
        {
            return HybridFsAliasTranslator.TranslateForClient(entry, cache, this);
        }

        /// <summary>
        /// Return type of FileSystemProvider.
        /// </summary>
        public override string ToString()
        {
            // Fixed name, the same for every instance regardless of mapping.
            return ProviderName;
        }
    }
}
