/*
 * Decorates an inner path provider, sending each node given to TranslateNode through
 * AliasPathHelper.Resolve with the alias settings passed to the base.
 */
namespace Rebex.IO.FileSystem.Hybrid
{
    internal class HybridFsAliasPathProviderDecorator : PathProviderDecorator
    {
        private const string ProviderName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(PathProvider innerProvider, AliasSettings settings) : base(innerProvider, settings) { }
        /// <summary>
        /// Fails on a disposed instance before returning the localized alias provider name.
        /// </summary>
        public override string DisplayName { get { EnsureNotDisposed(); return Messages.Current.AliasProviderName; } }
        /// <summary>
        /// The helper's result replaces the incoming node.
        /// </summary>
        protected override FileSystemNode TranslateNode(FileSystemNode node, NodeContext context) { return AliasPathHelper.Resolve(node, context, this); }
        public override string ToString()
        {
            return ProviderName;
        }
    }
}
