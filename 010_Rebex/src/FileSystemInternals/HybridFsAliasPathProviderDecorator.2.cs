/*
 * Path-provider decorator that hands each path resolution, together with the requested operation
 * and itself, to AliasPathResolver, and reports the path separator taken from its file system's
 * options.
 */
using FileSystemInternals;

namespace FileSystemInternals
{
    class HybridFsAliasPathProviderDecorator : PathProviderDecoratorBase
    {
        private const string DecoratorName = nameof(HybridFsAliasPathProviderDecorator);

        public override string PathSeparator
        {
            get
            {
                // Runs before FileSystem is read, so the separator is only looked up after
                // initialization.
                this.EnsureInitialized();
                return this.FileSystem.Options.PathSeparator;
            }
        }

        public HybridFsAliasPathProviderDecorator(FileSystemProvider provider, PathProviderOptions options) : base(provider, options)
        {
        }

        protected override FileSystemInternals.NodePath ResolvePath(FileSystemInternals.NodePath path, FileSystemInternals.PathOperation operation)
        {
            return AliasPathResolver.Resolve(path, operation, this);
        }

        public override string ToString()
        {
            // Returns the class name.
            return $"{HybridFsAliasPathProviderDecorator.DecoratorName}";
        }
    }
}
