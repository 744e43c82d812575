/*
 * Wraps a file system provider with an alias path mapping through the base decorator, reports the
 * hybrid scheme, and hands alias segment resolution to a shared utility.
 */
namespace Rebex.FileSystem.Providers
{
    internal class HybridFsAliasPathProviderDecorator : AliasPathProviderDecorator
    {
        private const string DisplayName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(IFileSystemProvider vfsProvider, AliasPathDictionary pathMapping)
            : base(vfsProvider, pathMapping)
        {
        }

        public override string Scheme
        {
            get
            {
                CheckDisposed();
                return FileSystemSchemes.Names.Hybrid;
            }
        }

        protected override VirtualPathSegment ResolveAliasSegment(VirtualPathSegment segment, AliasPath aliasPath)
        {
            // The utility receives this decorator itself, not the wrapped provider passed to the
            // base constructor, along with the segment and its alias.
            return VirtualPathUtil.ResolveAlias(segment, aliasPath, this);
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
