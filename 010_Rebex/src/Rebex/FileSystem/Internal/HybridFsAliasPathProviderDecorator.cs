/*
 * Supplies the hybrid alias root and resolves paths by the hybrid rule of AliasPathHelper, handing
 * itself to that helper; the client file system and default directory provider pass unchanged to
 * the base decorator.
 */
namespace Rebex.FileSystem.Internal {
    internal class HybridFsAliasPathProviderDecorator : AliasPathProviderDecorator {

        public override string AliasRoot {
            get {
                // CheckState runs before the root is read, so if it throws, no root is returned.
                CheckState();
                return AliasPaths.Hybrid.RootPath;
            }
        }

        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(FileSystemClient clientFileSystemClient, DefaultDirectoryProvider defaultDirectoryProvider)
            : base(clientFileSystemClient, defaultDirectoryProvider) {
        }

        protected override NodePath ResolvePath(NodePath path, PathResolveMode mode) {
            return AliasPathHelper.ResolveHybridPath(path, mode, this);
        }

        public override string ToString() {
            return DecoratorName;
        }
    }
}
