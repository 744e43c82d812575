/*
 * Defines an exception type for hybrid file system errors and a path provider decorator that
 * reports the alias root as its root path and hands path resolution to AliasPathResolver.
 */
using Rebex.IO.FileSystem;
namespace Rebex.IO.FileSystem.Hybrid
{
    internal class HybridFileSystemException : FileSystemException
    {
        public HybridFileSystemException()
        {
        }
        public HybridFileSystemException(string message) : base(message)
        {
        }
        public HybridFileSystemException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
    internal class HybridFsAliasPathProviderDecorator : PathProviderDecorator
    {
        private const string ProviderName = "HybridFsAliasPathProviderDecorator";
        public HybridFsAliasPathProviderDecorator(PathProvider innerProvider, AliasSettings settings) : base(innerProvider, settings)
        {
        }
        public override string RootPath
        {
            get
            {
                // The initialization check runs before the fixed alias root is returned, even
                // though the returned value does not depend on instance state.
                EnsureInitialized();
                return PathConstants.Alias.RootPath;
            }
        }
        protected override NodePath ResolvePath(NodePath path, FileSystemAccess access)
        {
            // The decorator passes itself along with the path and access mode.
            return AliasPathResolver.Resolve(path, access, this);
        }
        public override string ToString()
        {
            // Returns the same fixed name for every instance.
            return ProviderName;
        }
    }
}
