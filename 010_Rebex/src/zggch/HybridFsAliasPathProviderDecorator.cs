/*
 * Wraps a virtual path provider so that paths are resolved through an alias mapping, while the
 * file system type is reported from the wrapped provider's inner provider.
 */
namespace zggch
{
    class HybridFsAliasPathProviderDecorator : PathProviderDecoratorBase
    {
        const string ProviderName = "HybridFsAliasPathProviderDecorator";

		public HybridFsAliasPathProviderDecorator(VirtualPathProvider vfsProvider, AliasPathMapping pathMapping) : base(vfsProvider, pathMapping)
        {
        }

        public override string FileSystemType
        {
            get 
            {
                EnsureNotDisposed();
                // Reads the type from the inner provider of the decorated provider, one level
                // below it.
                return Decorated.InnerProvider.FileSystemType;
            }
        }

		protected override VirtualPath ResolvePath(VirtualPath path, PathResolveContext context)
        {
            // Hands resolution wholly to the alias mapping, passing this decorator along with the
            // path and context.
            return PathMapping.MapPath(path, context, this);
        }

		public override string ToString()
        {
            return ProviderName;
        }

    }
}
