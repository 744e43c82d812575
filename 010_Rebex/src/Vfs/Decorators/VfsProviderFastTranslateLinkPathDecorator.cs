/*
 * Routes each provider call either to the wrapped provider or to another provider, chosen by
 * translating the node's link path. GetTargetProvider is the single routing point: it applies the
 * translation provider to a node over and over until no further change is reported, and when the
 * final node differs from the input it asks the node-name dictionary which provider owns that
 * result. Overloads that take a container first build a routing node from it with NullNode.Create.
 * Copies route by destination, and moves route by the path the item will have under its new
 * parent. The forwarded call receives the caller's arguments (one move overload wraps its source),
 * not the translated node.
 */
using System;

namespace Vfs.Decorators
{
    /// <summary>
    /// This <see cref="VfsProvider" /> decorator translates link paths of nodes and
    /// forwards each call to the provider that owns the translated node.
    /// </summary>
    /// <remarks>
    /// Nodes whose path is not changed by the translation are handled by the
    /// decorated provider.
    /// </remarks>
    /// <seealso cref="VfsProvider" />
    class VfsProviderFastTranslateLinkPathDecorator : VfsProviderDecorator
    {
        /// <summary>
        /// Message for the ArgumentException thrown when the wrapped provider cannot supply the
        /// translation and name-dictionary services.
        /// </summary>
        const string MissingLifecycleServicesMessage = "Expected vfs provider with IVfsProviderLifecycleServices support";
        const string ProviderName = "VfsProviderFastTranslateLinkPathDecorator";

        /// <summary>
        /// Source of the per-step translation used by DecorateNodeChain; fixed for the lifetime of
        /// the decorator.
        /// </summary>
        readonly UnixTranslationProvider translationProvider;
        /// <summary>
        /// Maps translated nodes to the providers that own them; SetNodeNameDic and
        /// MergeNodeNameDic replace it, so it is not readonly.
        /// </summary>
        NodeNameDic nodeNameDic;

        public VfsProviderFastTranslateLinkPathDecorator(VfsProvider provider)
            : base(provider)
        {
            // The wrapped provider must be lifecycle-aware because both routing services are read
            // from it here. CreateInstance goes through this same constructor, so it also throws
            // for a provider without that interface.
            var lifecycleAware = provider as ILifecycleAwareVfsProvider;
            if (lifecycleAware == null)
                throw new ArgumentException(MissingLifecycleServicesMessage);

            // When the provider offers no service, fresh defaults are used, so the constructor
            // never leaves either field null.
            translationProvider = lifecycleAware.GetUnixTranslationProvider() ?? new UnixTranslationProvider();
            nodeNameDic = lifecycleAware.GetNodeNameDic() ?? new FileSystemNameDic();
        }

        public override VfsNodeContainer GetNodeInfo(VfsNode vfsNode)
        {
            EnsureNotDisposed();

            // The node passed on is the caller's original; only the choice of provider depends on
            // the translation.
            return GetTargetProvider(vfsNode).GetNodeInfo(vfsNode);
        }

        public override TNode GetNode<TNode>(VfsNode vfsNode)
        {
            EnsureNotDisposed();

            return GetTargetProvider(vfsNode).GetNode<TNode>(vfsNode);
        }

        /// <summary>
        /// Returns Decorated when translation leaves the node as it was (compared with ==),
        /// otherwise the owner of the fully translated node as found in nodeNameDic. Example: a
        /// node that no translation step changes comes back as the same node, so the call stays on
        /// the decorated provider.
        /// </summary>
        IVfsProvider GetTargetProvider(VfsNode vfsNode)
        {
            var decorated = DecorateNodeChain(vfsNode);

            return decorated.Item2 == vfsNode ? Decorated : nodeNameDic.GetTargetProvider(decorated.Item2);
        }

        /// <summary>
        /// The seed tuple only supplies Item2 for the first DecorateNode call; its flag is never
        /// tested because the loop assigns before it checks. Each pass feeds the previous result
        /// back in, and the loop ends only when DecorateNode reports false, returning that last
        /// tuple, so a link that points to another link is followed to the end of the chain.
        /// </summary>
        Tuple<bool, VfsNode> DecorateNodeChain(VfsNode vfsNode)
        {
            var result = Tuple.Create(false, vfsNode);

            while ((result = translationProvider.DecorateNode(result.Item2)).Item1)
                ;

            return result;
        }

        public override bool Exists(VfsNode vfsNode)
        {
            EnsureNotDisposed();

            return GetTargetProvider(vfsNode).Exists(vfsNode);
        }

        public override bool IsFolder(VfsNodeContainer dest)
        {
            EnsureNotDisposed();

            // A container carries no routing node of its own, so NullNode.Create builds one for
            // the lookup while the chosen provider still receives the container.
            return GetTargetProvider(NullNode.Create(dest)).IsFolder(dest);
        }

        public override VfsNodeContainer RenameFolder(VfsNodeContainer source, VfsNodeContainer dest)
        {
            EnsureNotDisposed();

            return GetTargetProvider(NullNode.Create(source)).RenameFolder(source, dest);
        }

        public override VfsNodeContainer RenameFolder(VfsNode source, VfsNodeContainer dest)
        {
            return GetTargetProvider(source).RenameFolder(source, dest);
        }

        public override VfsNodeContainer CreateFolder(VfsNodeContainer baseNode, string relativePath)
        {
            EnsureNotDisposed();

            return GetTargetProvider(NullNode.Create(baseNode)).CreateFolder(baseNode, relativePath);
        }

        public override VfsNodeContainer CreateFolder(VfsNode baseNode, string relativePath)
        {
            EnsureNotDisposed();

            return GetTargetProvider(baseNode).CreateFolder(baseNode, relativePath);
        }

        public override VfsNodeContainer CopyItem(VfsNodeContainer source, VfsNodeContainer dest)
        {
            EnsureNotDisposed();

            // Copies are routed by destination, because the destination decides which provider
            // stores the new item.
            return GetTargetProvider(NullNode.Create(dest)).CopyItem(source, dest);
        }

        public override VfsNodeContainer CopyItem(VfsNodeContainer source, VfsNode dest)
        {
            EnsureNotDisposed();

            return GetTargetProvider(dest).CopyItem(source, dest);
        }

        public override VfsNodeContainer CopyItem(VfsNode source, VfsNodeContainer dest)
        {
            EnsureNotDisposed();

            return GetTargetProvider(NullNode.Create(dest)).CopyItem(source, dest);
        }

        public override VfsNodeContainer MoveItem(VfsNodeContainer source, VfsNodeContainer newParent)
        {
            EnsureNotDisposed();

            // Moves route by newParent combined with the source name, which is the path the item
            // will occupy after the move, so a link in the target path selects the receiving
            // provider.
            return GetTargetProvider(newParent.Node.Combine(source.Name)).MoveItem(source, newParent);
        }

        public override VfsNodeContainer MoveItem(VfsNode source, VfsNode newParent)
        {
            EnsureNotDisposed();

            return GetTargetProvider(newParent.Combine(source.Name)).MoveItem(source, newParent);
        }

        public override VfsNodeContainer MoveItem(VfsNode source, VfsNodeContainer newParent)
        {
            EnsureNotDisposed();

            return GetTargetProvider(newParent.Node.Combine(source.Name)).MoveItem(source, newParent);
        }

        public override VfsNodeContainer MoveItem(VfsNodeContainer source, VfsNode newParent)
        {
            EnsureNotDisposed();

            return GetTargetProvider(newParent.Combine(source.Name)).MoveItem(NullNode.Wrap(source), newParent);
        }

        public override VfsNodeContainer DeleteItem(VfsNodeContainer source)
        {
            EnsureNotDisposed();

            return GetTargetProvider(NullNode.Create(source)).DeleteItem(source);
        }

        public override VfsNodeContainer DeleteItem(VfsNode source)
        {
            EnsureNotDisposed();

            return GetTargetProvider(source).DeleteItem(source);
        }

        public override NodeAttributes GetAttributes(VfsNode node, AttributeKind kind)
        {
            EnsureNotDisposed();

            return GetTargetProvider(node).GetAttributes(node, kind);
        }

        public override NodeAttributes GetAttributes(VfsNodeContainer node, AttributeKind kind)
        {
            EnsureNotDisposed();

            return GetTargetProvider(NullNode.Create(node)).GetAttributes(node, kind);
        }

        public override VfsNodeContainer SetAttributes(VfsNode node, NodeAttributes value)
        {
            EnsureNotDisposed();

            return GetTargetProvider(node).SetAttributes(node, value);
        }

        public override VfsNodeContainer SetAttributes(VfsNodeContainer node, NodeAttributes value)
        {
            EnsureNotDisposed();

            return GetTargetProvider(NullNode.Create(node)).SetAttributes(node, value);
        }

        public override VfsNodeContainer SetTimestamps(VfsNodeContainer node, NodeTimestamps value)
        {
            EnsureNotDisposed();

            return GetTargetProvider(NullNode.Create(node)).SetTimestamps(node, value);
        }

        public override VfsNodeContainer SetTimestamps(VfsNode node, NodeTimestamps value)
        {
            EnsureNotDisposed();

            return GetTargetProvider(node).SetTimestamps(node, value);
        }

        public override long GetFileSize(VfsNodeContainer node)
        {
            EnsureNotDisposed();

            return GetTargetProvider(NullNode.Create(node)).GetFileSize(node);
        }

        public override long GetFileSize(VfsNode node)
        {
            EnsureNotDisposed();

            return GetTargetProvider(node).GetFileSize(node);
        }

        public override NodeTimestamps GetTimestamps(VfsNodeContainer node)
        {
            EnsureNotDisposed();

            return GetTargetProvider(NullNode.Create(node)).GetTimestamps(node);
        }

        public override NodeTimestamps GetTimestamps(VfsNode node)
        {
            EnsureNotDisposed();

            return GetTargetProvider(node).GetTimestamps(node);
        }

        public override NodePermissions GetPermissions(VfsNodeContainer node)
        {
            EnsureNotDisposed();

            return GetTargetProvider(NullNode.Create(node)).GetPermissions(node);
        }

        public override NodePermissions GetPermissions(VfsNode node)
        {
            EnsureNotDisposed();

            return GetTargetProvider(node).GetPermissions(node);
        }

        public override VfsNodeContainer SetPermissions(VfsNodeContainer node, NodePermissions value)
        {
            EnsureNotDisposed();

            return GetTargetProvider(NullNode.Create(node)).SetPermissions(node, value);
        }

        public override VfsNodeContainer SetPermissions(VfsNode node, NodePermissions value)
        {
            EnsureNotDisposed();

            return GetTargetProvider(node).SetPermissions(node, value);
        }

        public override System.Collections.Generic.IEnumerable<TNode> EnumerateNodes<TNode>(VfsNodeContainer parent, FilterKind filter = FilterKind.All)
        {
            EnsureNotDisposed();

            // Enumeration routes by the parent, so listing a linked folder is answered by the
            // provider that owns its translated path.
            return GetTargetProvider(NullNode.Create(parent)).EnumerateNodes<TNode>(parent, filter);
        }

        public override System.Collections.Generic.IEnumerable<TNode> EnumerateNodes<TNode>(VfsNode parent, FilterKind filter = FilterKind.All)
        {
            EnsureNotDisposed();

            return GetTargetProvider(parent).EnumerateNodes<TNode>(parent, filter);
        }

        public override VfsNode GetParent(VfsNodeContainer node)
        {
            EnsureNotDisposed();

            return GetTargetProvider(NullNode.Create(node)).GetParent(node);
        }

        public override void SetNodeNameDic(NodeNameDic value)
        {
            EnsureNotDisposed();

            // The local dictionary is replaced before the base call, so afterwards routing here
            // and the wrapped chain use the same dictionary.
            nodeNameDic = value;

            base.SetNodeNameDic(value);
        }

        public override void MergeNodeNameDic(NodeNameDic value)
        {
            EnsureNotDisposed();

            // The incoming dictionary is melded into the local one, while the base receives only
            // the new value to merge on its side.
            nodeNameDic = nodeNameDic.Meld(value);

            base.MergeNodeNameDic(value);
        }

        public override VfsProvider CreateInstance(VfsProvider decorated)
        {
            EnsureNotDisposed();

            // The new decorator reads its dictionary and translation provider from decorated, not
            // from this instance.
            return new VfsProviderFastTranslateLinkPathDecorator(decorated);
        }

        public override string ToString()
        {
            // Shows the wrapped provider in parentheses, so a chain of decorators prints as nested
            // names.
            return $"{ProviderName} ({Decorated})";
        }
    }
}
