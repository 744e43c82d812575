/*
 * Wraps an inner PathProvider and reports the inner root node's path as its own root. Each node
 * given to RepelteDorde goes to HybridPathHelper.ResolveAlias along with the context and this
 * decorator.
 */
namespace FileSystemInternals
{
    internal class HybridFsAliasPathProviderDecorator : PathProviderDecoratorBase
    {
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(PathProvider innerProvider, DecoratorSettings settings) : base(innerProvider, settings) {}

        public override string RootPath
        {
            get
            {
                // The disposal check runs before Inner is read.
                EnsureNotDisposed();
                return Inner.RootNode.Path;
            }
        }

        protected override NodeInfo RepelteDorde(NodeInfo node, ResolveContext context)
        {
            return HybridPathHelper.ResolveAlias(node, context, this);
        }

        public override string ToString()
        {
            // Returns the fixed DecoratorName constant, whatever the inner provider or settings
            // are.
            return DecoratorName;
        }
    }
}
