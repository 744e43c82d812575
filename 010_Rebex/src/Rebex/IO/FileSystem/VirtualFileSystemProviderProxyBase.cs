/*
 * Wraps another virtual file system provider and forwards its provider members to that provider. A
 * derived proxy can override only the virtual methods it wants to change, and every other call
 * passes straight through. The wrapped provider is fixed at construction. The constructor,
 * SetProxy and NextLink let proxies be stacked into a chain, with each layer telling the layer
 * below about the proxy placed over it. Forwarding members check a disposed flag and read
 * ProxyTarget, whose getter checks it again, so any forwarding call made after Dispose throws
 * ObjectDisposedException. Disposing a proxy disposes its target. When the target has no pipeline
 * interface, the pipeline calls fall back to no-ops or defaults.
 */
using System;
using System.Collections.Generic;

namespace Rebex.IO.FileSystem
{
    /// <summary>
    /// Provides a base for virtual file system provider proxies, from which other providers can inherit basic implementation details.
    /// </summary>  
    internal abstract class VirtualFileSystemProviderProxyBase
        : IVirtualFileSystemProvider,
        IVirtualNodeOperations,
        INodePropertyAccessor,
        IVirtualNodeFactory,
        IDisposable,
        IVirtualNodeProvider,
        ITargetProxiable,
        IVirtualFileSystemProviderPipeline,
        IProviderChainLink
    {
        #region Lifecycle and disposable & creator provider

        /// <summary>
        /// Set only after Dispose(bool) has returned, so it is still false while disposal reads
        /// ProxyTarget. Once it is true, CheckDisposed throws on every forwarding member.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// The provider that all calls are forwarded to. The constructor rejects null and the field
        /// is readonly, so it is the same non-null object for the proxy's whole life.
        /// </summary>
        private readonly IVirtualFileSystemProvider proxyTarget;

        /// <summary>
        /// Creates a proxy around the given provider.
        /// </summary>
        public abstract IVirtualFileSystemProvider CreateProxy(IVirtualFileSystemProvider proxyTarget);

        /// <summary>
        /// Constructs a new <see cref="VirtualFileSystemProviderProxyBase"/> instance.
        /// </summary>
        protected VirtualFileSystemProviderProxyBase(IVirtualFileSystemProvider proxyTarget)
        {
            // A null target is rejected immediately. Every later read of the field can therefore
            // skip a null check.
            if (proxyTarget == null)
            {
                throw new ArgumentNullException("vfsProvider");
            }

            // Stored before SetProxy is called below. If the target calls back into this proxy
            // during SetProxy, ProxyTarget already returns the stored target.
            this.proxyTarget = proxyTarget;

            // A target that does not implement ITargetProxiable is still wrapped, but it is never
            // told about the proxy.
            var target = proxyTarget as ITargetProxiable;
            if (target != null)
            {
                // Runs inside the base constructor, before any derived constructor body. The
                // target therefore receives this proxy while fields set in derived constructors
                // are still unset. When the target is itself a proxy built on this class, its
                // SetProxy passes the new proxy further down the chain. If that inner proxy is
                // already disposed, its SetProxy throws, and constructing this proxy fails.
                target.SetProxy(this);
            }
        }

        /// <inheritdoc/>    
        public IVirtualFileSystemProvider ProxyTarget
        {
            get
            {
                // Even the raw target is withheld after disposal. Every forwarding member reads
                // the target through this getter, so a member that makes no CheckDisposed call of
                // its own still throws ObjectDisposedException once the proxy is disposed.
                CheckDisposed();
                return proxyTarget;
            }
        }

        /// <inheritdoc/>    
        public virtual string Scheme
        {
            get
            {
                // Scheme is virtual, so a derived proxy can report its own scheme without changing
                // the target.
                CheckDisposed();
                return ProxyTarget.Scheme;
            }
        }

        /// <inheritdoc/>    
        public virtual VirtualFileSystemCapabilities Capabilities
        {
            get
            {
                CheckDisposed();
                // Capabilities is read from the target on every access rather than cached, so any
                // change in the target shows through. A derived override can narrow or widen what
                // is reported.
                return ProxyTarget.Capabilities;
            }
        }

        /// <inheritdoc/>
        public object Tag
        {
            get
            {
                // Tag is not virtual and is not stored on the proxy. Reading it returns the
                // target's value, so the proxy and its target always report the same Tag.
                CheckDisposed();
                return ProxyTarget.Tag;
            }
            set
            {
                // Setting Tag after disposal throws instead of updating the target.
                CheckDisposed();
                ProxyTarget.Tag = value;
            }
        }

        #endregion

        #region Node enumeration

        /// <inheritdoc/>
        public virtual IVirtualDirectory RootDirectory()
        {
            // The directory object comes straight from the target. This class does not wrap or
            // replace returned nodes, although a derived override can.
            CheckDisposed();
            return ProxyTarget.RootDirectory();
        }

        /// <inheritdoc/>
        public virtual IEnumerable<IVirtualNode> ProvideNodes(IEnumerable<IVirtualPath> paths)
        {
            // The disposal check covers this call only. The sequence returned by the target is
            // handed back unchanged, so if the target evaluates it lazily, its enumeration is not
            // checked against this proxy's disposal.
            CheckDisposed();
            return ProxyTarget.ProvideNodes(paths);
        }

        /// <inheritdoc/>
        public virtual IEnumerable<TNode> ProvideNodes<TNode>(IEnumerable<IVirtualPath> paths) where TNode : class, IVirtualNode
        {
            // TNode carries the same class and IVirtualNode constraints as the target's method, so
            // the type argument passes straight through. Any selection or conversion by node type
            // is done by the target, not here.
            CheckDisposed();
            return ProxyTarget.ProvideNodes<TNode>(paths);
        }

        /// <inheritdoc/>
        public virtual IVirtualNode ProvideNode(IVirtualPath path)
        {
            // A null result or an exception for an unknown path comes from the target. The proxy
            // adds no lookup of its own.
            CheckDisposed();
            return ProxyTarget.ProvideNode(path);
        }

        /// <inheritdoc/>
        public virtual TNode ProvideNode<TNode>(IVirtualPath path) where TNode : class, IVirtualNode
        {
            CheckDisposed();
            return ProxyTarget.ProvideNode<TNode>(path);
        }

        #endregion

        #region Node functions

        /// <inheritdoc/>
        public virtual bool Exists(IVirtualPath path)
        {
            // The path overload and the node overload are forwarded separately, and neither calls
            // the other. A derived proxy that changes existence checks must override both, or
            // calls arriving through the other overload bypass it.
            CheckDisposed();
            return ProxyTarget.Exists(path);
        }

        /// <inheritdoc/>
        public virtual bool Exists(IVirtualNode node)
        {
            CheckDisposed();
            return ProxyTarget.Exists(node);
        }

        #endregion

        #region Node operations

        /// <inheritdoc/>
        public virtual IVirtualNode CreateChildNode(IVirtualNode parentNode, IVirtualNode childNode)
        {
            // The node overload and the path overload of CreateChildNode are independent virtual
            // methods. The created node is returned exactly as the target produced it.
            CheckDisposed();
            return ProxyTarget.CreateChildNode(parentNode, childNode);
        }

        /// <inheritdoc/>
        public virtual IVirtualNode CreateChildNode(IVirtualPath parentPath, IVirtualNode childNode)
        {
            CheckDisposed();
            return ProxyTarget.CreateChildNode(parentPath, childNode);
        }

        /// <inheritdoc/>
        public virtual IVirtualNode RenameNode(IVirtualNode node, string newName)
        {
            // newName is passed on without any check here. Empty, null or duplicate names are left
            // to the target to accept or reject.
            CheckDisposed();
            return ProxyTarget.RenameNode(node, newName);
        }

        /// <inheritdoc/>
        public virtual IVirtualNode RenameNode(IVirtualPath path, string newName)
        {
            CheckDisposed();
            return ProxyTarget.RenameNode(path, newName);
        }

        /// <inheritdoc/>
        public virtual IVirtualNode CopyNode(IVirtualNode sourceNode, IVirtualNode targetNode)
        {
            // CopyNode has three overloads (node to node, node to path, path to node), while
            // MoveNode has four, adding path to path. Each overload is a separate virtual method
            // that a derived proxy may need to override.
            CheckDisposed();
            return ProxyTarget.CopyNode(sourceNode, targetNode);
        }

        /// <inheritdoc/>
        public virtual IVirtualNode CopyNode(IVirtualNode sourceNode, IVirtualPath targetPath)
        {
            CheckDisposed();
            return ProxyTarget.CopyNode(sourceNode, targetPath);
        }

        /// <inheritdoc/>
        public virtual IVirtualNode CopyNode(IVirtualPath sourcePath, IVirtualNode targetNode)
        {
            CheckDisposed();
            return ProxyTarget.CopyNode(sourcePath, targetNode);
        }

        /// <inheritdoc/>
        public virtual IVirtualNode MoveNode(IVirtualNode sourceNode, IVirtualNode targetNode)
        {
            CheckDisposed();
            return ProxyTarget.MoveNode(sourceNode, targetNode);
        }

        /// <inheritdoc/>
        public virtual IVirtualNode MoveNode(IVirtualPath sourcePath, IVirtualPath targetPath)
        {
            // Neither side of this move is a node object, so a derived proxy that rewrites paths
            // has to handle this overload as well as the mixed ones.
            CheckDisposed();
            return ProxyTarget.MoveNode(sourcePath, targetPath);
        }

        /// <inheritdoc/>
        public virtual IVirtualNode MoveNode(IVirtualPath sourcePath, IVirtualNode targetNode)
        {
            CheckDisposed();
            return ProxyTarget.MoveNode(sourcePath, targetNode);
        }

        /// <inheritdoc/>
        public virtual IVirtualNode MoveNode(IVirtualNode sourceNode, IVirtualPath targetPath)
        {
            CheckDisposed();
            return ProxyTarget.MoveNode(sourceNode, targetPath);
        }

        /// <inheritdoc/>
        public virtual IVirtualNode DeleteNode(IVirtualNode node)
        {
            // Deletion returns a node rather than void. The proxy returns whatever the target
            // gives back.
            CheckDisposed();
            return ProxyTarget.DeleteNode(node);
        }

        /// <inheritdoc/>
        public virtual IVirtualNode DeleteNode(IVirtualPath path)
        {
            CheckDisposed();
            return ProxyTarget.DeleteNode(path);
        }

        /// <inheritdoc/>
        public virtual NodeContent ReadNodeContent(IVirtualPath path, NodeContentParameters parameters)
        {
            // The content parameters go to the target as given. The proxy neither reads nor closes
            // the NodeContent it returns.
            CheckDisposed();
            return ProxyTarget.ReadNodeContent(path, parameters);
        }

        /// <inheritdoc/>
        public virtual NodeContent ReadNodeContent(IVirtualNode node, NodeContentParameters parameters)
        {
            CheckDisposed();
            return ProxyTarget.ReadNodeContent(node, parameters);
        }

        /// <inheritdoc/>
        public virtual IVirtualNode CreateNode(IVirtualPath path, NodeContent content)
        {
            // With no separate check before it, the disposal check happens in the ProxyTarget
            // getter. This overload therefore also throws ObjectDisposedException after Dispose.
            return ProxyTarget.CreateNode(path, content);
        }

        /// <inheritdoc/>
        public virtual IVirtualNode CreateNode(IVirtualNode parentNode, NodeContent content)
        {
            CheckDisposed();
            return ProxyTarget.CreateNode(parentNode, content);
        }

        /// <inheritdoc/>
        public virtual IVirtualNode ChMod(IVirtualNode node, NodeAttributes attributes)
        {
            CheckDisposed();
            return ProxyTarget.ChMod(node, attributes);
        }

        /// <inheritdoc/>
        public virtual IVirtualNode ChMod(IVirtualPath path, NodeAttributes attributes)
        {
            CheckDisposed();
            return ProxyTarget.ChMod(path, attributes);
        }

        /// <inheritdoc/>
        public virtual long GetNodeSize(IVirtualNode node)
        {
            // The size comes straight from the target. The proxy keeps no cache, so each call
            // reaches the target.
            CheckDisposed();
            return ProxyTarget.GetNodeSize(node);
        }

        /// <inheritdoc/>
        public virtual long GetNodeSize(IVirtualPath path)
        {
            CheckDisposed();
            return ProxyTarget.GetNodeSize(path);
        }

        /// <inheritdoc/>
        public virtual NodeAttributes GetNodeAttributes(IVirtualNode node)
        {
            CheckDisposed();
            return ProxyTarget.GetNodeAttributes(node);
        }

        /// <inheritdoc/>
        public virtual NodeAttributes GetNodeAttributes(IVirtualPath path)
        {
            CheckDisposed();
            return ProxyTarget.GetNodeAttributes(path);
        }

        /// <inheritdoc/>
        public virtual NodeTimeInfo GetNodeTimeInfo(IVirtualNode node)
        {
            CheckDisposed();
            return ProxyTarget.GetNodeTimeInfo(node);
        }

        /// <inheritdoc/>
        public virtual NodeTimeInfo GetNodeTimeInfo(IVirtualPath path)
        {
            // As with CreateNode above, the ProxyTarget getter performs the disposal check for
            // this overload.
            return ProxyTarget.GetNodeTimeInfo(path);
        }

        /// <inheritdoc/>
        public virtual IVirtualNode SetNodeTimeInfo(IVirtualNode node, NodeTimeInfo timeInfo)
        {
            CheckDisposed();
            return ProxyTarget.SetNodeTimeInfo(node, timeInfo);
        }

        /// <inheritdoc/>
        public virtual IVirtualNode SetNodeTimeInfo(IVirtualPath path, NodeTimeInfo timeInfo)
        {
            CheckDisposed();
            return ProxyTarget.SetNodeTimeInfo(path, timeInfo);
        }

        /// <inheritdoc/>
        public virtual IEnumerable<TNode> GetSubNodes<TNode>(IVirtualNode node, NodeType filterByType = NodeType.Any) where TNode : class, IVirtualNode
        {
            // In C#, an optional parameter's default is chosen by the static type at the call
            // site. Omitting filterByType gives NodeType.Any when calling through this class, but
            // an interface's own declared default when calling through an interface reference.
            CheckDisposed();
            return ProxyTarget.GetSubNodes<TNode>(node, filterByType);
        }

        /// <inheritdoc/>
        public virtual IEnumerable<TNode> GetSubNodes<TNode>(IVirtualPath path, NodeType filterByType = NodeType.Any) where TNode : class, IVirtualNode
        {
            CheckDisposed();
            return ProxyTarget.GetSubNodes<TNode>(path, filterByType);
        }

        /// <inheritdoc/>
        public virtual IVirtualPath GetNodePath(IVirtualNode node)
        {
            // Path lookup has only a node overload, and the returned path is the target's.
            CheckDisposed();
            return ProxyTarget.GetNodePath(node);
        }

        #endregion

        #region Custom property functions

        /// <inheritdoc/>
        public virtual T GetNodeProperty<T>(object namespaceId, string name)
        {
            // Properties are addressed by namespaceId and name alone, with no node argument. Both
            // values are forwarded unchanged, and producing a T is up to the target.
            CheckDisposed();
            return ProxyTarget.GetNodeProperty<T>(namespaceId, name);
        }

        /// <inheritdoc/>
        public virtual void SetNodeProperty<T>(object namespaceId, string name, T value)
        {
            CheckDisposed();
            // The type argument is inferred from value, so the target's SetNodeProperty is called
            // with the same T as this call.
            ProxyTarget.SetNodeProperty(namespaceId, name, value);
        }

        #endregion

        #region Events

        /// <inheritdoc/>
        public event EventHandler<FileSystemEventArgs<object>> ProviderDisposing
        {
            add
            {
                // After disposal, subscribing and unsubscribing through the proxy both throw. A
                // handler added here can no longer be removed through this proxy once it is
                // disposed.
                CheckDisposed();
                // The proxy keeps no handler list. add attaches the delegate to the target's event
                // and remove detaches it there, so when and how the handler is raised is decided
                // entirely by the target.
                ProxyTarget.ProviderDisposing += value;
            }
            remove
            {
                CheckDisposed();
                ProxyTarget.ProviderDisposing -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<IVirtualDirectory>> Enumerating
        {
            add
            {
                CheckDisposed();
                // The events are not virtual. A derived proxy cannot intercept subscriptions
                // through them; it can only change behaviour by overriding the forwarding methods.
                ProxyTarget.Enumerating += value;
            }
            remove
            {
                CheckDisposed();
                ProxyTarget.Enumerating -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<IVirtualDirectory>> Enumerated
        {
            add
            {
                CheckDisposed();
                ProxyTarget.Enumerated += value;
            }
            remove
            {
                CheckDisposed();
                ProxyTarget.Enumerated -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemEventArgs<IEnumerable<IVirtualPath>>> ProvidingNodes
        {
            add
            {
                CheckDisposed();
                ProxyTarget.ProvidingNodes += value;
            }
            remove
            {
                CheckDisposed();
                ProxyTarget.ProvidingNodes -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IEnumerable<IVirtualPath>, IEnumerable<IVirtualNode>>>> ProvideNodesSucceeded
        {
            add
            {
                CheckDisposed();
                // The event argument carries both the requested path sequence and the produced
                // node sequence, typed as ValuePair. The proxy passes the handler through without
                // looking at either.
                ProxyTarget.ProvideNodesSucceeded += value;
            }
            remove
            {
                CheckDisposed();
                ProxyTarget.ProvideNodesSucceeded -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IEnumerable<IVirtualPath>, IEnumerable<IVirtualNode>>>> ProvideNodesFailed
        {
            add
            {
                CheckDisposed();
                ProxyTarget.ProvideNodesFailed += value;
            }
            remove
            {
                CheckDisposed();
                ProxyTarget.ProvideNodesFailed -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemEventArgs<IVirtualPath>> ProvidingNode
        {
            add
            {
                CheckDisposed();
                ProxyTarget.ProvidingNode += value;
            }
            remove
            {
                CheckDisposed();
                ProxyTarget.ProvidingNode -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IVirtualPath, IVirtualNode>>> ProvideNodeSucceeded
        {
            add
            { 
                CheckDisposed(); 
                ProxyTarget.ProvideNodeSucceeded += value; 
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.ProvideNodeSucceeded -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IVirtualPath, IVirtualNode>>> ProvideNodeFailed
        {
            add
            {
                CheckDisposed();

                ProxyTarget.ProvideNodeFailed += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.ProvideNodeFailed -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemEventArgs<IVirtualNode>> CheckingNodeExistence
        {
            add
            {
                CheckDisposed();

                ProxyTarget.CheckingNodeExistence += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.CheckingNodeExistence -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IVirtualNode, bool>>> CheckNodeExistenceSucceeded
        {
            add
            {
                CheckDisposed();

                ProxyTarget.CheckNodeExistenceSucceeded += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.CheckNodeExistenceSucceeded -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IVirtualNode, bool>>> CheckNodeExistenceFailed
        {
            add
            {
                CheckDisposed();

                ProxyTarget.CheckNodeExistenceFailed += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.CheckNodeExistenceFailed -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemEventArgs<IVirtualNode>> GettingRootPath
        {
            add
            {
                CheckDisposed();

                ProxyTarget.GettingRootPath += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.GettingRootPath -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<IVirtualNode>> GetRootPathSucceeded
        {
            add
            {
                CheckDisposed();

                ProxyTarget.GetRootPathSucceeded += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.GetRootPathSucceeded -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<IVirtualNode>> GetRootPathFailed
        {
            add
            {
                CheckDisposed();

                ProxyTarget.GetRootPathFailed += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.GetRootPathFailed -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemEventArgs<ValuePair<string, IVirtualNode>>> GettingNodeProperty
        {
            add
            {
                CheckDisposed();

                ProxyTarget.GettingNodeProperty += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.GettingNodeProperty -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<string, IVirtualNode>>> GetNodePropertySucceeded
        {
            add
            {
                CheckDisposed();

                ProxyTarget.GetNodePropertySucceeded += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.GetNodePropertySucceeded -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IVirtualNode, IVirtualNode>>> GetNodePropertyFailed
        {
            add
            {
                CheckDisposed();

                ProxyTarget.GetNodePropertyFailed += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.GetNodePropertyFailed -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemEventArgs<IVirtualNode>> GettingNodePath
        {
            add
            {
                CheckDisposed();

                ProxyTarget.GettingNodePath += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.GettingNodePath -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IVirtualNode, IVirtualPath>>> GetNodePathSucceeded
        {
            add
            {
                CheckDisposed();

                ProxyTarget.GetNodePathSucceeded += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.GetNodePathSucceeded -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IVirtualNode, IVirtualPath>>> GetNodePathFailed
        {
            add
            {
                CheckDisposed();

                ProxyTarget.GetNodePathFailed += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.GetNodePathFailed -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemEventArgs<ValuePair<IVirtualNode, IVirtualNode>>> CreatingNodeMove
        {
            add
            {
                CheckDisposed();

                ProxyTarget.CreatingNodeMove += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.CreatingNodeMove -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValueTriple<IVirtualPath, IVirtualNode, IVirtualNode>>> CreateNodeMoveSucceeded
        {
            add
            {
                CheckDisposed();

                // The success payload is a triple that adds an IVirtualPath to the two nodes. Its
                // handler type therefore differs from the CreatingNodeMove and
                // CreateNodeMoveFailed handler types.
                ProxyTarget.CreateNodeMoveSucceeded += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.CreateNodeMoveSucceeded -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IVirtualNode, IVirtualNode>>> CreateNodeMoveFailed
        {
            add
            {
                CheckDisposed();

                ProxyTarget.CreateNodeMoveFailed += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.CreateNodeMoveFailed -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemEventArgs<ValuePair<IVirtualNode, IVirtualNode>>> CreatingNodeCopy
        {
            add
            {
                CheckDisposed();

                ProxyTarget.CreatingNodeCopy += value;
            }
            remove
            {
                // This accessor has no CheckDisposed call of its own; the ProxyTarget getter
                // performs the check and throws after Dispose.
                ProxyTarget.CreatingNodeCopy -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IVirtualNode, IVirtualNode>>> CreateNodeCopySucceeded
        {
            add
            {
                CheckDisposed();

                ProxyTarget.CreateNodeCopySucceeded += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.CreateNodeCopySucceeded -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IVirtualNode, IVirtualNode>>> CreateNodeCopyFailed
        {
            add
            {
                CheckDisposed();

                ProxyTarget.CreateNodeCopyFailed += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.CreateNodeCopyFailed -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemEventArgs<IVirtualNode>> DeletingNode
        {
            add
            {
                CheckDisposed();

                ProxyTarget.DeletingNode += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.DeletingNode -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<IVirtualNode>> DeleteNodeSucceeded
        {
            add
            {
                CheckDisposed();

                ProxyTarget.DeleteNodeSucceeded += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.DeleteNodeSucceeded -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<IVirtualNode>> DeleteNodeFailed
        {
            add
            {
                CheckDisposed();

                ProxyTarget.DeleteNodeFailed += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.DeleteNodeFailed -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemEventArgs<ValuePair<IVirtualNode, NodeContent>>> CreatingNode
        {
            add
            {
                CheckDisposed();

                ProxyTarget.CreatingNode += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.CreatingNode -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IVirtualNode, NodeContent>>> CreateNodeSucceeded
        {
            add
            {
                CheckDisposed();

                ProxyTarget.CreateNodeSucceeded += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.CreateNodeSucceeded -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<IVirtualNode>> CreateNodeFailed
        {
            add
            {
                CheckDisposed();

                ProxyTarget.CreateNodeFailed += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.CreateNodeFailed -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemEventArgs<ValuePair<IVirtualNode, NodeAttributes>>> SettingNodeAttributes
        {
            add
            {
                CheckDisposed();

                ProxyTarget.SettingNodeAttributes += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.SettingNodeAttributes -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IVirtualNode, NodeAttributes>>> SetNodeAttributesSucceeded
        {
            add
            {
                CheckDisposed();

                ProxyTarget.SetNodeAttributesSucceeded += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.SetNodeAttributesSucceeded -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<IVirtualNode>> SetNodeAttributesFailed
        {
            add
            {
                CheckDisposed();

                ProxyTarget.SetNodeAttributesFailed += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.SetNodeAttributesFailed -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemEventArgs<ValuePair<IVirtualNode, NodeTimeInfo>>> SettingNodeTimeInfo
        {
            add
            {
                CheckDisposed();

                ProxyTarget.SettingNodeTimeInfo += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.SettingNodeTimeInfo -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IVirtualNode, NodeTimeInfo>>> SetNodeTimeInfoSucceeded
        {
            add
            {
                CheckDisposed();

                ProxyTarget.SetNodeTimeInfoSucceeded += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.SetNodeTimeInfoSucceeded -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<IVirtualNode>> SetNodeTimeInfoFailed
        {
            add
            {
                CheckDisposed();

                ProxyTarget.SetNodeTimeInfoFailed += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.SetNodeTimeInfoFailed -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemEventArgs<IVirtualNode>> SizingNode
        {
            add
            {
                CheckDisposed();

                // Subscription is forwarded immediately, so a handler added here stays attached to
                // the target even if a derived proxy overrides GetNodeSize.
                ProxyTarget.SizingNode += value;
            }

            remove
            {
                CheckDisposed();

                ProxyTarget.SizingNode -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IVirtualNode, long>>> SizeNodeSucceeded
        {
            add
            {
                CheckDisposed();

                ProxyTarget.SizeNodeSucceeded += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.SizeNodeSucceeded -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IVirtualNode, long>>> SizeNodeFailed
        {
            add
            {
                CheckDisposed();

                ProxyTarget.SizeNodeFailed += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.SizeNodeFailed -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemEventArgs<IVirtualNode>> GettingNodeAttributes
        {
            add
            {
                CheckDisposed();

                ProxyTarget.GettingNodeAttributes += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.GettingNodeAttributes -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IVirtualNode, NodeAttributes>>> GetNodeAttributesSucceeded
        {
            add
            {
                CheckDisposed();

                ProxyTarget.GetNodeAttributesSucceeded += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.GetNodeAttributesSucceeded -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IVirtualNode, NodeAttributes>>> GetNodeAttributesFailed
        {
            add
            {
                CheckDisposed();

                ProxyTarget.GetNodeAttributesFailed += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.GetNodeAttributesFailed -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemEventArgs<IVirtualNode>> GettingNodeTimeInfo
        {
            add
            {
                CheckDisposed();

                ProxyTarget.GettingNodeTimeInfo += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.GettingNodeTimeInfo -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IVirtualNode, NodeTimeInfo>>> GetNodeTimeInfoSucceeded
        {
            add
            {
                // The disposal check here comes only from the ProxyTarget getter, which still
                // throws ObjectDisposedException after Dispose.
                ProxyTarget.GetNodeTimeInfoSucceeded += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.GetNodeTimeInfoSucceeded -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IVirtualNode, NodeTimeInfo>>> GetNodeTimeInfoFailed
        {
            add
            {
                CheckDisposed();

                ProxyTarget.GetNodeTimeInfoFailed += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.GetNodeTimeInfoFailed -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemEventArgs<IVirtualNode>> EnumeratingSubNodes
        {
            add
            {
                CheckDisposed();

                ProxyTarget.EnumeratingSubNodes += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.EnumeratingSubNodes -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValueTriple<IVirtualNode, NodeType, IEnumerable<IVirtualNode>>>> GetSubNodesSucceeded
        {
            add
            {
                CheckDisposed();

                // The triple includes the NodeType filter that was used, so a handler can tell
                // filtered results from NodeType.Any results.
                ProxyTarget.GetSubNodesSucceeded += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.GetSubNodesSucceeded -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValueTriple<IVirtualNode, NodeType, IEnumerable<IVirtualNode>>>> GetSubNodesFailed
        {
            add
            {
                CheckDisposed();

                ProxyTarget.GetSubNodesFailed += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.GetSubNodesFailed -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemEventArgs<ValuePair<IVirtualNode, NodeContentParameters>>> ReadingNodeContent
        {
            add
            {
                CheckDisposed();

                ProxyTarget.ReadingNodeContent += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.ReadingNodeContent -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValueTriple<IVirtualNode, NodeContentParameters, NodeContent>>> ReadNodeContentSucceeded
        {
            add
            {
                CheckDisposed();

                // The triple carries the parameters alongside the content read, so a handler sees
                // which request produced which content.
                ProxyTarget.ReadNodeContentSucceeded += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.ReadNodeContentSucceeded -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValueTriple<IVirtualNode, NodeContentParameters, NodeContent>>> ReadNodeContentFailed
        {
            add
            {
                CheckDisposed();

                ProxyTarget.ReadNodeContentFailed += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.ReadNodeContentFailed -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemEventArgs<ValuePair<IVirtualNode, string>>> GettingExtra
        {
            add
            {
                CheckDisposed();

                ProxyTarget.GettingExtra += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.GettingExtra -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValueTriple<IVirtualNode, string, object>>> GetExtraSucceeded
        {
            add
            {
                CheckDisposed();

                // The extra value is passed to handlers as object, so any conversion is left to
                // the handler.
                ProxyTarget.GetExtraSucceeded += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.GetExtraSucceeded -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValueTriple<IVirtualNode, string, object>>> GetExtraFailed
        {
            add
            {
                CheckDisposed();

                ProxyTarget.GetExtraFailed += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.GetExtraFailed -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemEventArgs<ValueTriple<IVirtualNode, string, object>>> SettingExtra
        {
            add
            {
                CheckDisposed();

                ProxyTarget.SettingExtra += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.SettingExtra -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValueTriple<IVirtualNode, string, object>>> SetExtraSucceeded
        {
            add
            {
                CheckDisposed();

                ProxyTarget.SetExtraSucceeded += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.SetExtraSucceeded -= value;
            }
        }

        /// <inheritdoc/>
        public event EventHandler<FileSystemResultEventArgs<ValuePair<IVirtualNode, string>>> SetExtraFailed
        {
            add
            {
                CheckDisposed();

                // The failure payload holds the node and the name but not the value that was being
                // set.
                ProxyTarget.SetExtraFailed += value;
            }
            remove
            {
                CheckDisposed();

                ProxyTarget.SetExtraFailed -= value;
            }
        }

        #endregion

        #region Node factory

        /// <inheritdoc/>
        public virtual IVirtualFile CreateFileNode(string name, IVirtualDirectory parent, NodeCreationOptions options)
        {
            // Name, parent and options go to the target unchanged. Which kind of node is built
            // depends on the method called: file, link or directory.
            CheckDisposed();
            return ProxyTarget.CreateFileNode(name, parent, options);
        }

        /// <inheritdoc/>
        public virtual IVirtualLink CreateLinkNode(string name, IVirtualDirectory parent, NodeCreationOptions options)
        {
            CheckDisposed();
            return ProxyTarget.CreateLinkNode(name, parent, options);
        }

        /// <inheritdoc/>
        public virtual IVirtualDirectory CreateDirectoryNode(string name, IVirtualDirectory parent, NodeCreationOptions options)
        {
            CheckDisposed();
            return ProxyTarget.CreateDirectoryNode(name, parent, options);
        }

        #endregion

        #region Pipeline members

        /// <inheritdoc/>
        public void Dispose()
        {
            // A repeated call after a successful disposal returns here without touching the
            // target, so each proxy disposes its target at most once.
            if (disposed)
            {
                return;
            }

            // Runs while disposed is still false, so Dispose(bool) and its overrides can still
            // read ProxyTarget. Setting the flag first would make that read throw
            // ObjectDisposedException.
            Dispose(true);
            // Stops a finalizer declared in a derived type from running, because cleanup has
            // already been done.
            GC.SuppressFinalize(this);
            // Reached only if Dispose(true) returns normally. If it throws, the flag stays false
            // and a later Dispose call tries again.
            disposed = true;
        }

        /// <inheritdoc/>
        public IProviderChainLink NextLink
        {
            get
            {
                // NextLink is null when the target does not implement IProviderChainLink. Because
                // this class implements it, walking NextLink from the outermost proxy visits each
                // proxy of this class in turn. The walk ends either at an innermost provider that
                // implements the interface or with null.
                CheckDisposed();
                return ProxyTarget as IProviderChainLink;
            }
        }

        /// <inheritdoc/>
        public virtual void SetProxy(IVirtualFileSystemProvider provider)
        {
            // Throws once this proxy is disposed. The constructor calls SetProxy on its target, so
            // building a new proxy around a disposed proxy of this class fails with
            // ObjectDisposedException.
            CheckDisposed();
            var target = ProxyTarget as ITargetProxiable;
            if (target != null)
            {
                // Passes the new proxy further down rather than keeping it. For example, proxy A
                // wraps provider P, so A's constructor calls P.SetProxy(A). Proxy B then wraps A,
                // so B's constructor calls A.SetProxy(B), which reaches P.SetProxy(B). The last
                // proxy P receives is therefore B, the most recently built layer.
                target.SetProxy(provider);
            }
        }

        #endregion

        #region ProviderPipeline members

        /// <inheritdoc />
        void IVirtualFileSystemProviderPipeline.OnLastChanceExceptionHandling()
        {
            // Explicit interface implementation. It is reachable only through an
            // IVirtualFileSystemProviderPipeline reference and cannot be overridden by derived
            // proxies, though a derived class can re-implement the interface.
            CheckDisposed();

            var proxy = GetPipelineInterface();

            // Without a pipeline-capable target the call does nothing.
            if (proxy != null)
            {
                proxy.OnLastChanceExceptionHandling();
            }
        }

        /// <inheritdoc />
        public virtual void PushLastChanceException(LastChanceException exception)
        {
            // Virtual, unlike the method above, so a derived proxy can inspect or replace the
            // exception before it goes down the chain. With no pipeline target, this base does
            // nothing with the exception.
            CheckDisposed();

            var proxy = GetPipelineInterface();

            if (proxy != null)
            {
                proxy.PushLastChanceException(exception);
            }
        }

        /// <inheritdoc />
        public virtual void PropagateLastChanceException(LastChanceException exception)
        {
            // Same fallback as PushLastChanceException: the exception reaches the target only if
            // the target implements the pipeline interface.
            CheckDisposed();

            var proxy = GetPipelineInterface();

            if (proxy != null)
            {
                proxy.PropagateLastChanceException(exception);
            }
        }

        /// <inheritdoc />
        public LastChanceException GetCaughtLastChanceException()
        {
            // A null result comes either from the target or from the fallback below when the
            // target has no pipeline interface. The return value alone does not tell these two
            // cases apart.
            CheckDisposed();

            var proxy = GetPipelineInterface();

            if (proxy != null)
            {
                return proxy.GetCaughtLastChanceException();
            }

            return null;
        }

        /// <inheritdoc />
        public void ConfigureLastChanceExceptionHandling(Transformation<LastChanceException, LastChanceException> lastChanceExceptionHandler)
        {
            // Not virtual. The handler is not stored in the proxy, only passed down, and it has no
            // effect when the target has no pipeline interface.
            CheckDisposed();

            var proxy = GetPipelineInterface();

            if (proxy != null)
            {
                proxy.ConfigureLastChanceExceptionHandling(lastChanceExceptionHandler);
            }
        }

        /// <inheritdoc />
        public virtual ProviderExecutionCache GetExecutionCache()
        {
            CheckDisposed();

            var proxy = GetPipelineInterface();

            // With no pipeline target, each call builds a new ProviderExecutionCache. Two calls
            // therefore return different instances, and nothing put into one is seen through the
            // next.
            if (proxy == null)
            {
                return new ProviderExecutionCache();
            }

            return proxy.GetExecutionCache();
        }

        /// <summary>
        /// Disposes the resources used by the provider pipeline, if you override this method, always invoke the base class' implementation after all other operations are done.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only the disposing path disposes the target. A call with false, which is the
            // finalizer path in the standard dispose pattern, leaves the target alone.
            if (disposing)
            {
                // The proxy owns its target. With the base behaviour, disposing the outermost
                // proxy disposes each proxy of this class below it and then the provider they
                // wrap.
                ProxyTarget.Dispose();
            }
        }

        /// <summary>
        /// Checks if the instance is already disposed.
        /// </summary>
        protected void CheckDisposed()
        {
            if (disposed)
            {
                // The message uses the runtime type, so it names the derived proxy rather than
                // this base class.
                throw new ObjectDisposedException(GetType().FullName);
            }
        }

        private IVirtualFileSystemProviderPipeline GetPipelineInterface()
        {
            // as yields null instead of throwing when the target lacks the pipeline interface. All
            // six pipeline members above test for that null before forwarding.
            return ProxyTarget as IVirtualFileSystemProviderPipeline;
        }

        #endregion
    }
}
