/*
 * Exposes another provider's tree under a different path by translating paths and nodes on the way
 * in and out, and by raising the wrapped provider's events again in translated form. A typical
 * operation checks disposal and converts its arguments to the wrapped provider's form with
 * ToTargetPath, NodeHelper.Unwrap or ToTargetDirectory. It then calls the wrapped provider inside
 * Call and converts returned nodes and paths back with WrapResult and ToAliasPath. Call keeps a
 * counter of calls in progress, and RaiseEvent forwards wrapped-provider events only while that
 * counter is above zero. Subscribing to an event here hooks the matching private handler onto the
 * wrapped provider; most handlers build translated args lazily and afterwards copy cancellation or
 * a changed value back to the original args. Dispose detaches those handlers, and from then on
 * every member guarded by EnsureNotDisposed throws ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Rebex.IO.FileSystem.Vfs.ProviderBase;
using StringHelper = Rebex.StringUtil;

namespace Rebex.IO.FileSystem.Vfs.Provider
{
    /// <summary>
    /// Base of providers which expose a wrapped provider under an alias path.
    /// Paths and nodes are translated between their alias and target forms. Events of the wrapped provider
    /// raised during calls made through this provider are raised again in the alias form.
    /// </summary>
    internal abstract class VfsFilterProvider : IVfsProvider, IVfsNodeOperations, IVfsNodeTags, IVfsNodeFactory, IDisposable, IVfsNodeResolver, IVfsCallTracker, IVfsWrapper
    {
        /// <summary>
        /// Starting value of the call counter. The counter rises above this only while at least one
        /// function passed to Call is still running, and that is exactly the condition IsInCall
        /// tests.
        /// </summary>
        private const int CallCount = 0;

        /// <summary>
        /// Maps each event key to a factory that binds the matching private handler of a given
        /// provider into a delegate of the right event type. Only CreateHandler reads it, during
        /// disposal, to rebuild the delegates the Subscribe methods attached so that they can be
        /// removed. For each key, the delegate type and handler named here must agree with the
        /// Subscribe and Unsubscribe pair for that event. A key missing from the table makes the
        /// dictionary lookup throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<object, Func<VfsFilterProvider, Delegate>> HandlerFactories = new Dictionary<object, Func<VfsFilterProvider, Delegate>>
        {
            { VfsEventKey.Notification, provider => new EventHandler<VfsPreEventArgs<object>>(provider.OnNotification) },
            { VfsEventKey.GetRootExecuting, provider => new EventHandler<VfsPostEventArgs<IDirectoryNode>>(provider.OnGetRootExecuting) },
            { VfsEventKey.GetRootCompleted, provider => new EventHandler<VfsPostEventArgs<IDirectoryNode>>(provider.OnGetRootCompleted) },
            { VfsEventKey.GetNodesStarting, provider => new EventHandler<VfsPreEventArgs<IEnumerable<VfsPath>>>(provider.OnGetNodesStarting) },
            { VfsEventKey.GetNodesExecuting, provider => new EventHandler<VfsPostEventArgs<Tuple<IEnumerable<VfsPath>, IEnumerable<IFileSystemNode>>>>(provider.OnGetNodesExecuting) },
            { VfsEventKey.GetNodesCompleted, provider => new EventHandler<VfsPostEventArgs<Tuple<IEnumerable<VfsPath>, IEnumerable<IFileSystemNode>>>>(provider.OnGetNodesCompleted) },
            { VfsEventKey.GetNodeStarting, provider => new EventHandler<VfsPreEventArgs<VfsPath>>(provider.OnGetNodeStarting) },
            { VfsEventKey.GetNodeExecuting, provider => new EventHandler<VfsPostEventArgs<Tuple<VfsPath, IFileSystemNode>>>(provider.OnGetNodeExecuting) },
            { VfsEventKey.GetNodeCompleted, provider => new EventHandler<VfsPostEventArgs<Tuple<VfsPath, IFileSystemNode>>>(provider.OnGetNodeCompleted) },
            { VfsEventKey.ExistsStarting, provider => new EventHandler<VfsPreEventArgs<IFileSystemNode>>(provider.OnExistsStarting) },
            { VfsEventKey.ExistsExecuting, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, bool>>>(provider.OnExistsExecuting) },
            { VfsEventKey.ExistsCompleted, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, bool>>>(provider.OnExistsCompleted) },
            { VfsEventKey.DeleteStarting, provider => new EventHandler<VfsPreEventArgs<IFileSystemNode>>(provider.OnDeleteStarting) },
            { VfsEventKey.DeleteExecuting, provider => new EventHandler<VfsPostEventArgs<IFileSystemNode>>(provider.OnDeleteExecuting) },
            { VfsEventKey.DeleteCompleted, provider => new EventHandler<VfsPostEventArgs<IFileSystemNode>>(provider.OnDeleteCompleted) },
            { VfsEventKey.RenameStarting, provider => new EventHandler<VfsPreEventArgs<Tuple<string, IFileSystemNode>>>(provider.OnRenameStarting) },
            { VfsEventKey.RenameExecuting, provider => new EventHandler<VfsPostEventArgs<Tuple<string, IFileSystemNode>>>(provider.OnRenameExecuting) },
            { VfsEventKey.RenameCompleted, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, IFileSystemNode>>>(provider.OnRenameCompleted) },
            { VfsEventKey.GetPathStarting, provider => new EventHandler<VfsPreEventArgs<IFileSystemNode>>(provider.OnGetPathStarting) },
            { VfsEventKey.GetPathExecuting, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, VfsPath>>>(provider.OnGetPathExecuting) },
            { VfsEventKey.GetPathCompleted, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, VfsPath>>>(provider.OnGetPathCompleted) },
            { VfsEventKey.CopyStarting, provider => new EventHandler<VfsPreEventArgs<Tuple<IFileSystemNode, IFileSystemNode>>>(provider.OnCopyStarting) },
            { VfsEventKey.CopyExecuting, provider => new EventHandler<VfsPostEventArgs<Tuple<VfsPath, IFileSystemNode, IFileSystemNode>>>(provider.OnCopyExecuting) },
            { VfsEventKey.CopyCompleted, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, IFileSystemNode>>>(provider.OnCopyCompleted) },
            { VfsEventKey.MoveStarting, provider => new EventHandler<VfsPreEventArgs<Tuple<IFileSystemNode, IFileSystemNode>>>(provider.OnMoveStarting) },
            { VfsEventKey.MoveExecuting, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, IFileSystemNode>>>(provider.OnMoveExecuting) },
            { VfsEventKey.MoveCompleted, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, IFileSystemNode>>>(provider.OnMoveCompleted) },
            { VfsEventKey.CreateStarting, provider => new EventHandler<VfsPreEventArgs<IFileSystemNode>>(provider.OnCreateStarting) },
            { VfsEventKey.CreateExecuting, provider => new EventHandler<VfsPostEventArgs<IFileSystemNode>>(provider.OnCreateExecuting) },
            { VfsEventKey.CreateCompleted, provider => new EventHandler<VfsPostEventArgs<IFileSystemNode>>(provider.OnCreateCompleted) },
            { VfsEventKey.SaveContentStarting, provider => new EventHandler<VfsPreEventArgs<Tuple<IFileSystemNode, NodeContent>>>(provider.OnSaveContentStarting) },
            { VfsEventKey.SaveContentExecuting, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeContent>>>(provider.OnSaveContentExecuting) },
            { VfsEventKey.SaveContentCompleted, provider => new EventHandler<VfsPostEventArgs<IFileSystemNode>>(provider.OnSaveContentCompleted) },
            { VfsEventKey.SetAttributesStarting, provider => new EventHandler<VfsPreEventArgs<Tuple<IFileSystemNode, NodeAttributes>>>(provider.OnSetAttributesStarting) },
            { VfsEventKey.SetAttributesExecuting, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeAttributes>>>(provider.OnSetAttributesExecuting) },
            { VfsEventKey.SetAttributesCompleted, provider => new EventHandler<VfsPostEventArgs<IFileSystemNode>>(provider.OnSetAttributesCompleted) },
            { VfsEventKey.SetTimeInfoStarting, provider => new EventHandler<VfsPreEventArgs<Tuple<IFileSystemNode, NodeTimeInfo>>>(provider.OnSetTimeInfoStarting) },
            { VfsEventKey.SetTimeInfoExecuting, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeTimeInfo>>>(provider.OnSetTimeInfoExecuting) },
            { VfsEventKey.SetTimeInfoCompleted, provider => new EventHandler<VfsPostEventArgs<IFileSystemNode>>(provider.OnSetTimeInfoCompleted) },
            { VfsEventKey.GetLengthStarting, provider => new EventHandler<VfsPreEventArgs<IFileSystemNode>>(provider.OnGetLengthStarting) },
            { VfsEventKey.GetLengthExecuting, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, long>>>(provider.OnGetLengthExecuting) },
            { VfsEventKey.GetLengthCompleted, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, long>>>(provider.OnGetLengthCompleted) },
            { VfsEventKey.GetAttributesStarting, provider => new EventHandler<VfsPreEventArgs<IFileSystemNode>>(provider.OnGetAttributesStarting) },
            { VfsEventKey.GetAttributesExecuting, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeAttributes>>>(provider.OnGetAttributesExecuting) },
            { VfsEventKey.GetAttributesCompleted, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeAttributes>>>(provider.OnGetAttributesCompleted) },
            { VfsEventKey.GetTimeInfoStarting, provider => new EventHandler<VfsPreEventArgs<IFileSystemNode>>(provider.OnGetTimeInfoStarting) },
            { VfsEventKey.GetTimeInfoExecuting, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeTimeInfo>>>(provider.OnGetTimeInfoExecuting) },
            { VfsEventKey.GetTimeInfoCompleted, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeTimeInfo>>>(provider.OnGetTimeInfoCompleted) },
            { VfsEventKey.GetChildrenStarting, provider => new EventHandler<VfsPreEventArgs<IFileSystemNode>>(provider.OnGetChildrenStarting) },
            { VfsEventKey.GetChildrenExecuting, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeType, IEnumerable<IFileSystemNode>>>>(provider.OnGetChildrenExecuting) },
            { VfsEventKey.GetChildrenCompleted, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeType, IEnumerable<IFileSystemNode>>>>(provider.OnGetChildrenCompleted) },
            { VfsEventKey.GetContentStarting, provider => new EventHandler<VfsPreEventArgs<Tuple<IFileSystemNode, NodeContentParameters>>>(provider.OnGetContentStarting) },
            { VfsEventKey.GetContentExecuting, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeContentParameters, NodeContent>>>(provider.OnGetContentExecuting) },
            { VfsEventKey.GetContentCompleted, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeContentParameters, NodeContent>>>(provider.OnGetContentCompleted) },
            { VfsEventKey.GetTagStarting, provider => new EventHandler<VfsPreEventArgs<Tuple<IFileSystemNode, string>>>(provider.OnGetTagStarting) },
            { VfsEventKey.GetTagExecuting, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, string, object>>>(provider.OnGetTagExecuting) },
            { VfsEventKey.GetTagCompleted, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, string, object>>>(provider.OnGetTagCompleted) },
            { VfsEventKey.SetTagStarting, provider => new EventHandler<VfsPreEventArgs<Tuple<IFileSystemNode, string, object>>>(provider.OnSetTagStarting) },
            { VfsEventKey.SetTagExecuting, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, string, object>>>(provider.OnSetTagExecuting) },
            { VfsEventKey.SetTagCompleted, provider => new EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, string>>>(provider.OnSetTagCompleted) }
        };

        /// <summary>
        /// Subscribers to this provider's own events, stored per VfsEventKey. The event accessors
        /// add and remove entries, RaiseEvent fetches the combined handler for a key, and
        /// DisposeHandlers enumerates the keys that have entries.
        /// </summary>
        private readonly VfsEventHandlerList mEventHandlers;
        /// <summary>
        /// Count of functions currently running inside Call, kept in a locked wrapper. It is raised
        /// before and lowered after each wrapped call, and IsInCall reads it to decide whether
        /// events coming from the wrapped provider are passed on.
        /// </summary>
        private readonly AlwaysLockedValue<int> _calls;
        /// <summary>
        /// Pairs the alias path that callers see with the target path inside the wrapped provider.
        /// Every translation in both directions, and every IsAliasPath or IsTargetPath test, is
        /// based on this mapping.
        /// </summary>
        private readonly IPathMapping _pathMapping;
        /// <summary>
        /// Root of the wrapped provider, captured once in the constructor. GetRoot and
        /// OnGetRootCompleted compare returned roots against this instance by reference to decide
        /// when the alias root is shown instead.
        /// </summary>
        private readonly IDirectoryNode _innerRoot;
        /// <summary>
        /// The wrapped provider. DisposeHandlers reads this field directly; other members go
        /// through InnerProvider, which runs the disposal check first.
        /// </summary>
        private readonly IVfsProvider _vfsProvider;
        /// <summary>
        /// Directory node that represents the wrapped root under the alias name. It is built once
        /// in the constructor and handed out by GetAliasRoot.
        /// </summary>
        private readonly IDirectoryNode _aliasRoot;
        /// <summary>
        /// The wrapped provider viewed as an operation tracker, or null when it does not implement
        /// IVfsCallTracker. The tracking methods forward to it through null-conditional calls.
        /// </summary>
        private readonly IVfsCallTracker _callTracker;
        /// <summary>
        /// Set only at the end of a completed Dispose; EnsureNotDisposed throws once it is true.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Creates the node which represents the given wrapped node under the given alias path.
        /// </summary>
        protected abstract IFileSystemNode CreateOuterNode(IFileSystemNode node, VfsPath aliasPath);

        /// <summary>
        /// Instantiates a new instance of the <see cref="VfsFilterProvider"/> class.
        /// </summary>
        /// <param name="vfsProvider">The wrapped provider.</param>
        /// <param name="pathMapping">The path mapping utilized.</param>
        protected VfsFilterProvider(IVfsProvider vfsProvider, IPathMapping pathMapping)
        {
            // Both arguments are checked before any field is assigned, so a rejected construction
            // attaches nothing and reads nothing from the wrapped provider.
            if (vfsProvider == null)
                throw new ArgumentNullException(nameof(vfsProvider));

            if (pathMapping == null)
                throw new ArgumentNullException(nameof(pathMapping));

            _vfsProvider = vfsProvider;
            _pathMapping = pathMapping;

            // The as-cast yields null instead of throwing when the wrapped provider does not track
            // operations, which turns the tracking methods into no-ops.
            _callTracker = _vfsProvider as IVfsCallTracker;

            // The direct cast throws InvalidCastException when the wrapped provider is not an
            // IVfsNodeResolver. The root returned here is the exact instance that GetRoot and
            // OnGetRootCompleted later compare against.
            _innerRoot = ((IVfsNodeResolver)vfsProvider).GetRoot();
            // The alias root wraps the inner root under the alias path's own name, with no parent
            // and with this provider as its owner.
            _aliasRoot = new AliasedDirectoryNode(_innerRoot, pathMapping.AliasPath.Name, null, this);

            // The counter starts at CallCount, which is zero, so any event the wrapped provider
            // raises before a call is made through this instance is not forwarded.
            _calls = new AlwaysLockedValue<int>(() => CallCount);
            // The constructor attaches no handler to the wrapped provider; that happens only
            // through the event accessors.
            mEventHandlers = new VfsEventHandlerList();

            // Marks the instance as usable; Dispose flips this flag once cleanup has finished.
            _disposed = false;
        }

        /// <summary>
        /// Gets the path mapping utilized.
        /// </summary>
        public virtual IPathMapping PathMapping
        {
            get
            {
                // The disposal check comes first, so everything built on PathMapping fails after
                // disposal, including AliasProviderName, Name and the path translations in
                // ToAliasPath and ToTargetPath.
                EnsureNotDisposed();
                return _pathMapping;
            }
        }

        /// <summary>
        /// Gets the provider name of the alias path.
        /// </summary>
        public virtual string AliasProviderName
        {
            get
            {
                EnsureNotDisposed();
                // Reads through the virtual PathMapping, so a derived class that overrides the
                // mapping also changes this name and, through Name, the provider name reported to
                // callers.
                return PathMapping.AliasPath.ProviderName;
            }
        }

        /// <summary>
        /// Gets the root directory of the wrapped provider.
        /// </summary>
        public virtual IDirectoryNode InnerRoot
        {
            get
            {
                // Returns the root captured at construction, not a freshly fetched one, so it
                // stays the reference GetRoot compares with.
                EnsureNotDisposed();
                return _innerRoot;
            }
        }

        /// <summary>
        /// Gets the wrapped provider.
        /// </summary>
        public virtual IVfsProvider InnerProvider
        {
            get
            {
                // Most operations reach the wrapped provider through this property rather than the
                // field, so each of those also passes the disposal check.
                EnsureNotDisposed();
                return _vfsProvider;
            }
        }

        /// <summary>
        /// Gets the value of the tag of the given node.
        /// </summary>
        public virtual T GetTag<T>(object node, string tag)
        {
            EnsureNotDisposed();
            // The node is cast with as, so an argument that is not an IFileSystemNode reaches
            // NodeHelper.Unwrap as null. Unwrapping happens before Call, outside the counted
            // region.
            var innerNode = NodeHelper.Unwrap(node as IFileSystemNode);

            // The cast throws InvalidCastException when the wrapped provider does not implement
            // IVfsNodeTags. The tag value comes back exactly as the wrapped provider returns it.
            return Call(() => ((IVfsNodeTags)InnerProvider).GetTag<T>(innerNode, tag));
        }

        /// <summary>
        /// Sets the value of the tag of the given node.
        /// </summary>
        public virtual void SetTag<T>(object node, string tag, T value)
        {
            EnsureNotDisposed();
            var innerNode = NodeHelper.Unwrap(node as IFileSystemNode);

            // The closure captures the node that was already unwrapped, together with the tag name
            // and value.
            Action setTag = () => ((IVfsNodeTags)InnerProvider).SetTag(innerNode, tag, value);

            // Call accepts only a function, so the action is adapted into one through
            // DelegateHelper.AsFunc; whatever that function returns is discarded.
            Call(DelegateHelper.AsFunc(setTag));
        }

        /// <summary>
        /// Creates a file under the given parent, which may be a node in alias form or a node of
        /// the wrapped provider.
        /// </summary>
        public virtual IFileNode CreateFile(string name, IDirectoryNode parent, NodeCreateOptions options)
        {
            EnsureNotDisposed();

            return Call(() =>
            {
                // A parent in alias form is unwrapped to the wrapped provider's directory; a
                // parent outside the alias path is passed through unchanged.
                var innerParent = ToTargetDirectory(parent);
                // The cast throws InvalidCastException when the wrapped provider does not
                // implement IVfsNodeFactory.
                var node = ((IVfsNodeFactory)InnerProvider).CreateFile(name, innerParent, options);
                // The new node is rewrapped under the parent's alias path plus its own name. The
                // cast requires the rewrapped node to still be a file node.
                node = (IFileNode)WrapCreatedNode(node, parent);
                return node;
            });
        }

        /// <summary>
        /// Follows the same steps as CreateFile, but creates a link node.
        /// </summary>
        public virtual ILinkNode CreateLink(string name, IDirectoryNode parent, NodeCreateOptions options)
        {
            EnsureNotDisposed();

            return Call(() =>
            {
                var innerParent = ToTargetDirectory(parent);
                var node = ((IVfsNodeFactory)InnerProvider).CreateLink(name, innerParent, options);
                // The cast back to ILinkNode requires the rewrapped node to keep its link type.
                node = (ILinkNode)WrapCreatedNode(node, parent);
                return node;
            });
        }

        /// <summary>
        /// Follows the same steps as CreateFile for directories. A directory returned in alias form
        /// can be passed straight back as the parent of further create calls, because
        /// ToTargetDirectory unwraps it again.
        /// </summary>
        public virtual IDirectoryNode CreateDirectory(string name, IDirectoryNode parent, NodeCreateOptions options)
        {
            EnsureNotDisposed();

            return Call(() =>
            {
                var innerParent = ToTargetDirectory(parent);
                var node = ((IVfsNodeFactory)InnerProvider).CreateDirectory(name, innerParent, options);
                node = (IDirectoryNode)WrapCreatedNode(node, parent);
                return node;
            });
        }

        /// <summary>
        /// <see cref="IDisposable.Dispose"/> 
        /// </summary>
        public void Dispose()
        {
            // After a completed disposal, a second call returns at once, so cleanup does not run
            // twice.
            if (_disposed)
                return;
            // Finalization is suppressed before the managed cleanup runs.
            GC.SuppressFinalize(this);

            // Dispose of managed resources
            DisposeManagedResources(true);

            // The flag is set only after cleanup returns. If DisposeManagedResources throws, the
            // instance is not marked disposed and a later Dispose tries the cleanup again.
            _disposed = true;
        }

        /// <summary>
        /// Resolves several alias paths with a single call to the wrapped provider and returns the
        /// nodes in alias form.
        /// </summary>
        public virtual IEnumerable<IFileSystemNode> GetNodes(IEnumerable<VfsPath> paths)
        {
            EnsureNotDisposed();
            // ToArray turns the deferred sequence from GetNodesCore into an array, so the caller
            // receives a fixed result rather than a query.
            return Call(() => GetNodesCore<IFileSystemNode>(paths, ((IVfsNodeResolver)InnerProvider).GetNodes)).ToArray();
        }

        /// <summary>
        /// Typed variant that calls the wrapped provider's typed GetNodes. Each translated node is
        /// cast back to TNode, so a node whose alias form is not a TNode makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public IEnumerable<TNode> GetNodes<TNode>(IEnumerable<VfsPath> paths) where TNode : class, IFileSystemNode
        {
            EnsureNotDisposed();
            return Call(() => GetNodesCore<TNode>(paths, ((IVfsNodeResolver)InnerProvider).GetNodes<TNode>)).Cast<TNode>().ToArray();
        }

        /// <summary>
        /// Resolves one alias path; GetNodeCore translates the path and wraps the result.
        /// </summary>
        public virtual IFileSystemNode GetNode(VfsPath path)
        {
            EnsureNotDisposed();
            return Call(() => GetNodeCore<IFileSystemNode>(path, ((IVfsNodeResolver)InnerProvider).GetNode));
        }

        /// <summary>
        /// Typed variant: the alias-form result is converted with as, so a node that is not a TNode
        /// yields null instead of an exception.
        /// </summary>
        public TNode GetNode<TNode>(VfsPath path) where TNode : class, IFileSystemNode
        {
            EnsureNotDisposed();
            return Call(() => GetNodeCore<TNode>(path, ((IVfsNodeResolver)InnerProvider).GetNode<TNode>));
        }

        /// <summary>
        /// Checks existence after translating the alias path to the target path; a path outside the
        /// alias is passed to the wrapped provider unchanged.
        /// </summary>
        public virtual bool Exists(VfsPath path)
        {
            EnsureNotDisposed();
            return Call(() =>
            {
                var innerPath = ToTargetPath(path);
                return ((IVfsNodeResolver)InnerProvider).Exists(innerPath);
            });
        }

        public virtual bool Exists(IFileSystemNode node)
        {
            EnsureNotDisposed();
            // The node is unwrapped to the wrapped provider's own node before the check, and the
            // boolean comes back untouched.
            return Call(() => ((IVfsNodeResolver)InnerProvider).Exists(NodeHelper.Unwrap(node)));
        }

        /// <summary>
        /// Gets the root directory. The root of the wrapped provider is returned as the alias root.
        /// </summary>
        public virtual IDirectoryNode GetRoot()
        {
            EnsureNotDisposed();
            return Call(() =>
            {
                var root = ((IVfsNodeResolver)InnerProvider).GetRoot();
                // Reference comparison: only the exact root instance captured in the constructor
                // is replaced by the alias root, and any other root the wrapped provider returns
                // is handed out unchanged.
                if (root == InnerRoot)
                    return GetAliasRoot();

                return root;
            });
        }

        /// <summary>
        /// Reports the alias provider name, not the wrapped provider's name.
        /// </summary>
        public virtual string Name
        {
            get
            {
                EnsureNotDisposed();
                return AliasProviderName;
            }
        }

        /// <summary>
        /// Capabilities are taken from the wrapped provider without change; the cast throws when it
        /// does not implement IVfsNodeOperations.
        /// </summary>
        public virtual VfsCapabilities Capabilities
        {
            get
            {
                EnsureNotDisposed();
                return ((IVfsNodeOperations)InnerProvider).Capabilities;
            }
        }

        /// <summary>
        /// The tag lives on the wrapped provider, so this property and the wrapped provider's Tag
        /// read and write the same value.
        /// </summary>
        public virtual object Tag
        {
            get
            {
                EnsureNotDisposed();
                return ((IVfsNodeOperations)InnerProvider).Tag;
            }
            set
            {
                EnsureNotDisposed();
                ((IVfsNodeOperations)InnerProvider).Tag = value;
            }
        }

        /// <summary>
        /// Replaces target with source. The root check runs before Call, so a root target throws
        /// FileSystemException without reaching the wrapped provider or raising any event. A null
        /// target fails when its Path is read.
        /// </summary>
        public virtual IFileSystemNode Replace(IFileSystemNode source, IFileSystemNode target)
        {
            EnsureNotRoot(target.Path);
            // Both nodes are unwrapped for the wrapped provider, and the node it returns is
            // translated back through WrapResult.
            return Call(() => WrapResult(() => ((IVfsNodeOperations)InnerProvider).Replace(NodeHelper.Unwrap(source), NodeHelper.Unwrap(target))));
        }

        /// <summary>
        /// The source is given as an alias path and is translated inside Call, while the target
        /// node is unwrapped.
        /// </summary>
        public virtual IFileSystemNode Replace(VfsPath sourcePath, IFileSystemNode target)
        {
            EnsureNotDisposed();
            EnsureNotRoot(target.Path);
            return Call(() =>
            {
                var innerPath = ToTargetPath(sourcePath);
                return WrapResult(() => ((IVfsNodeOperations)InnerProvider).Replace(innerPath, NodeHelper.Unwrap(target)));
            });
        }

        /// <summary>
        /// Renames a node and returns the renamed node in alias form. The root cannot be renamed;
        /// the check fails before any wrapped call is made.
        /// </summary>
        public virtual IFileSystemNode Rename(IFileSystemNode node, string newName)
        {
            EnsureNotDisposed();
            EnsureNotRoot(node.Path);
            return Call(() => WrapResult(() => ((IVfsNodeOperations)InnerProvider).Rename(NodeHelper.Unwrap(node), newName)));
        }

        /// <summary>
        /// Path form of Rename. The root check uses the path exactly as the caller gave it, before
        /// translation.
        /// </summary>
        public virtual IFileSystemNode Rename(VfsPath path, string newName)
        {
            EnsureNotDisposed();
            EnsureNotRoot(path);
            return Call(() =>
            {
                var innerPath = ToTargetPath(path);
                return WrapResult(() => ((IVfsNodeOperations)InnerProvider).Rename(innerPath, newName));
            });
        }

        /// <summary>
        /// Copies source onto target; only the source is checked against the root.
        /// </summary>
        public virtual IFileSystemNode Copy(IFileSystemNode source, IFileSystemNode target)
        {
            EnsureNotDisposed();
            EnsureNotRoot(source.Path);
            return Call(() => WrapResult(() => ((IVfsNodeOperations)InnerProvider).Copy(NodeHelper.Unwrap(source), NodeHelper.Unwrap(target))));
        }

        /// <summary>
        /// Copies a node to a path; the target path is translated from alias to target form inside
        /// Call, after the root check on the source.
        /// </summary>
        public virtual IFileSystemNode Copy(IFileSystemNode source, VfsPath targetPath)
        {
            EnsureNotRoot(source.Path);
            return Call(() =>
            {
                var innerPath = ToTargetPath(targetPath);
                return WrapResult(() => ((IVfsNodeOperations)InnerProvider).Copy(NodeHelper.Unwrap(source), innerPath));
            });
        }

        /// <summary>
        /// The source path is checked for root before it is translated; the target node is
        /// unwrapped.
        /// </summary>
        public virtual IFileSystemNode Copy(VfsPath sourcePath, IFileSystemNode target)
        {
            EnsureNotDisposed();
            EnsureNotRoot(sourcePath);
            return Call(() =>
            {
                var innerPath = ToTargetPath(sourcePath);
                return WrapResult(() => ((IVfsNodeOperations)InnerProvider).Copy(innerPath, NodeHelper.Unwrap(target)));
            });
        }

        /// <summary>
        /// Moves source onto target. Only the source is checked against the root, so whether the
        /// root may be a move target is decided by the wrapped provider.
        /// </summary>
        public virtual IFileSystemNode Move(IFileSystemNode source, IFileSystemNode target)
        {
            EnsureNotDisposed();
            EnsureNotRoot(source.Path);
            return Call(() => WrapResult(() => ((IVfsNodeOperations)InnerProvider).Move(NodeHelper.Unwrap(source), NodeHelper.Unwrap(target))));
        }

        /// <summary>
        /// Both paths are translated independently, so either one may lie outside the alias path,
        /// and such a path is passed through unchanged.
        /// </summary>
        public virtual IFileSystemNode Move(VfsPath sourcePath, VfsPath targetPath)
        {
            EnsureNotDisposed();
            EnsureNotRoot(sourcePath);
            return Call(() =>
            {
                var innerSourcePath = ToTargetPath(sourcePath);
                var innerTargetPath = ToTargetPath(targetPath);
                return WrapResult(() => ((IVfsNodeOperations)InnerProvider).Move(innerSourcePath, innerTargetPath));
            });
        }

        /// <summary>
        /// Path-to-node form of Move: the source path is translated and the target node unwrapped.
        /// </summary>
        public virtual IFileSystemNode Move(VfsPath sourcePath, IFileSystemNode target)
        {
            EnsureNotDisposed();
            EnsureNotRoot(sourcePath);
            return Call(() =>
            {
                var innerPath = ToTargetPath(sourcePath);
                return WrapResult(() => ((IVfsNodeOperations)InnerProvider).Move(innerPath, NodeHelper.Unwrap(target)));
            });
        }

        /// <summary>
        /// Node-to-path form of Move: the source node is unwrapped and the target path translated.
        /// </summary>
        public virtual IFileSystemNode Move(IFileSystemNode source, VfsPath targetPath)
        {
            EnsureNotDisposed();
            EnsureNotRoot(source.Path);
            return Call(() =>
            {
                var innerPath = ToTargetPath(targetPath);
                return WrapResult(() => ((IVfsNodeOperations)InnerProvider).Move(NodeHelper.Unwrap(source), innerPath));
            });
        }

        /// <summary>
        /// Deletes the node and returns what the wrapped provider returns, in alias form; a null
        /// result stays null because WrapResult passes null through.
        /// </summary>
        public virtual IFileSystemNode Delete(IFileSystemNode node)
        {
            EnsureNotDisposed();
            EnsureNotRoot(node.Path);
            return Call(() => WrapResult(() => ((IVfsNodeOperations)InnerProvider).Delete(NodeHelper.Unwrap(node))));
        }

        /// <summary>
        /// Path form of Delete; the root check runs on the untranslated path.
        /// </summary>
        public virtual IFileSystemNode Delete(VfsPath path)
        {
            EnsureNotDisposed();
            EnsureNotRoot(path);
            return Call(() =>
            {
                var innerPath = ToTargetPath(path);
                return WrapResult(() => ((IVfsNodeOperations)InnerProvider).Delete(innerPath));
            });
        }

        /// <summary>
        /// Reads content through the translated path. The content itself holds no path or node, so
        /// it is returned as received.
        /// </summary>
        public virtual NodeContent GetContent(VfsPath path, NodeContentParameters parameters)
        {
            EnsureNotDisposed();
            return Call(() =>
            {
                var innerPath = ToTargetPath(path);
                return ((IVfsNodeOperations)InnerProvider).GetContent(innerPath, parameters);
            });
        }

        /// <summary>
        /// Node form of GetContent; only the node needs unwrapping.
        /// </summary>
        public virtual NodeContent GetContent(IFileSystemNode node, NodeContentParameters parameters)
        {
            EnsureNotDisposed();
            return Call(() => ((IVfsNodeOperations)InnerProvider).GetContent(NodeHelper.Unwrap(node), parameters));
        }

        /// <summary>
        /// Saves content to the translated path and returns the affected node in alias form.
        /// </summary>
        public virtual IFileSystemNode SaveContent(VfsPath path, NodeContent content)
        {
            EnsureNotDisposed();
            return Call(() =>
            {
                var innerPath = ToTargetPath(path);
                return WrapResult(() => ((IVfsNodeOperations)InnerProvider).SaveContent(innerPath, content));
            });
        }

        /// <summary>
        /// Node form of SaveContent: unwraps the node, saves through the wrapped provider and wraps
        /// the returned node.
        /// </summary>
        public virtual IFileSystemNode SaveContent(IFileSystemNode node, NodeContent content)
        {
            return Call(() => WrapResult(() => ((IVfsNodeOperations)InnerProvider).SaveContent(NodeHelper.Unwrap(node), content)));
        }

        /// <summary>
        /// Attributes pass through unchanged; only the node is unwrapped on the way in and wrapped
        /// on the way out.
        /// </summary>
        public virtual IFileSystemNode SetAttributes(IFileSystemNode node, NodeAttributes attributes)
        {
            EnsureNotDisposed();
            return Call(() => WrapResult(() => ((IVfsNodeOperations)InnerProvider).SetAttributes(NodeHelper.Unwrap(node), attributes)));
        }

        /// <summary>
        /// Path form of SetAttributes; the path is translated inside Call.
        /// </summary>
        public virtual IFileSystemNode SetAttributes(VfsPath path, NodeAttributes attributes)
        {
            EnsureNotDisposed();
            return Call(() =>
            {
                var innerPath = ToTargetPath(path);
                return WrapResult(() => ((IVfsNodeOperations)InnerProvider).SetAttributes(innerPath, attributes));
            });
        }

        /// <summary>
        /// A length is a plain number, so only the node needs unwrapping.
        /// </summary>
        public virtual long GetLength(IFileSystemNode node)
        {
            EnsureNotDisposed();
            return Call(() => ((IVfsNodeOperations)InnerProvider).GetLength(NodeHelper.Unwrap(node)));
        }

        /// <summary>
        /// Path form of GetLength; the result is returned without translation.
        /// </summary>
        public virtual long GetLength(VfsPath path)
        {
            EnsureNotDisposed();
            return Call(() =>
            {
                var innerPath = ToTargetPath(path);
                return ((IVfsNodeOperations)InnerProvider).GetLength(innerPath);
            });
        }

        /// <summary>
        /// Attributes are returned as the wrapped provider reports them.
        /// </summary>
        public virtual NodeAttributes GetAttributes(IFileSystemNode node)
        {
            EnsureNotDisposed();
            return Call(() => ((IVfsNodeOperations)InnerProvider).GetAttributes(NodeHelper.Unwrap(node)));
        }

        /// <summary>
        /// Path form of GetAttributes, translated before the call.
        /// </summary>
        public virtual NodeAttributes GetAttributes(VfsPath path)
        {
            EnsureNotDisposed();
            return Call(() =>
            {
                var innerPath = ToTargetPath(path);
                return ((IVfsNodeOperations)InnerProvider).GetAttributes(innerPath);
            });
        }

        /// <summary>
        /// Time information is returned as the wrapped provider reports it.
        /// </summary>
        public virtual NodeTimeInfo GetTimeInfo(IFileSystemNode node)
        {
            EnsureNotDisposed();
            return Call(() => ((IVfsNodeOperations)InnerProvider).GetTimeInfo(NodeHelper.Unwrap(node)));
        }

        /// <summary>
        /// Path form of GetTimeInfo, translated before the call.
        /// </summary>
        public virtual NodeTimeInfo GetTimeInfo(VfsPath path)
        {
            EnsureNotDisposed();
            return Call(() =>
            {
                var innerPath = ToTargetPath(path);
                return ((IVfsNodeOperations)InnerProvider).GetTimeInfo(innerPath);
            });
        }

        /// <summary>
        /// Time information passes through unchanged; the node returned by the wrapped provider is
        /// converted to alias form.
        /// </summary>
        public virtual IFileSystemNode SetTimeInfo(IFileSystemNode node, NodeTimeInfo times)
        {
            EnsureNotDisposed();
            return Call(() => WrapResult(() => ((IVfsNodeOperations)InnerProvider).SetTimeInfo(NodeHelper.Unwrap(node), times)));
        }

        /// <summary>
        /// Path form of SetTimeInfo; the path is translated inside Call.
        /// </summary>
        public virtual IFileSystemNode SetTimeInfo(VfsPath path, NodeTimeInfo times)
        {
            EnsureNotDisposed();
            return Call(() =>
            {
                var innerPath = ToTargetPath(path);
                return WrapResult(() => ((IVfsNodeOperations)InnerProvider).SetTimeInfo(innerPath, times));
            });
        }

        /// <summary>
        /// Lists the children of a node and hands each back in alias form. The children are
        /// translated one at a time as the returned sequence is enumerated.
        /// </summary>
        public virtual IEnumerable<TNode> GetChildren<TNode>(IFileSystemNode node, NodeType type = NodeType.Any) where TNode : class, IFileSystemNode
        {
            EnsureNotDisposed();
            // Each child is cast to TNode after wrapping, so an outer node that is not a TNode
            // throws InvalidCastException during enumeration.
            return Call(() => ((IVfsNodeOperations)InnerProvider).GetChildren<TNode>(NodeHelper.Unwrap(node), type).Select(child => (TNode)WrapResult(() => child)));
        }

        /// <summary>
        /// Path form of GetChildren; the path is translated first and the children are wrapped the
        /// same way.
        /// </summary>
        public virtual IEnumerable<TNode> GetChildren<TNode>(VfsPath path, NodeType type = NodeType.Any) where TNode : class, IFileSystemNode
        {
            EnsureNotDisposed();
            return Call(() =>
            {
                var innerPath = ToTargetPath(path);
                return ((IVfsNodeOperations)InnerProvider).GetChildren<TNode>(innerPath, type).Select(child => (TNode)WrapResult(() => child));
            });
        }

        /// <summary>
        /// The node is unwrapped, its path is obtained from the wrapped provider and then
        /// translated by ToAliasPath. A path outside the target path comes back unchanged.
        /// </summary>
        public virtual VfsPath GetPath(IFileSystemNode node)
        {
            EnsureNotDisposed();
            return Call(() => ToAliasPath(((IVfsNodeOperations)InnerProvider).GetPath(NodeHelper.Unwrap(node))));
        }

        /// <summary>
        /// Forwards the wrapped provider's notifications as the same args instance, without any
        /// translation.
        /// </summary>
        public event EventHandler<VfsPreEventArgs<object>> Notification
        {
            // Throws after disposal before touching the list. The Subscribe callback is the method
            // that attaches this provider's handler to the wrapped provider's event.
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.Notification, value, SubscribeNotification);
            }
            // Removal passes the matching Unsubscribe callback, which detaches the same handler
            // method from the wrapped provider.
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.Notification, value, UnsubscribeNotification);
            }
        }

        /// <summary>
        /// Subscribers receive the wrapped provider's own args instance, so the root there is not
        /// translated and any change applies directly.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<IDirectoryNode>> GetRootExecuting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetRootExecuting, value, SubscribeGetRootExecuting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetRootExecuting, value, UnsubscribeGetRootExecuting);
            }
        }

        /// <summary>
        /// When the completed value is the captured inner root, subscribers see the alias root
        /// instead; any other root arrives as the original args.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<IDirectoryNode>> GetRootCompleted
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetRootCompleted, value, SubscribeGetRootCompleted);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetRootCompleted, value, UnsubscribeGetRootCompleted);
            }
        }

        /// <summary>
        /// Subscribers see the requested paths in alias form, and cancelling here cancels the
        /// wrapped provider's lookup.
        /// </summary>
        public event EventHandler<VfsPreEventArgs<IEnumerable<VfsPath>>> GetNodesStarting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetNodesStarting, value, SubscribeGetNodesStarting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetNodesStarting, value, UnsubscribeGetNodesStarting);
            }
        }

        /// <summary>
        /// Paths and nodes are shown in alias form as deferred sequences, translated each time a
        /// subscriber enumerates them.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IEnumerable<VfsPath>, IEnumerable<IFileSystemNode>>>> GetNodesExecuting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetNodesExecuting, value, SubscribeGetNodesExecuting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetNodesExecuting, value, UnsubscribeGetNodesExecuting);
            }
        }

        /// <summary>
        /// Same translation as GetNodesExecuting, applied to the finished lookup; a null node
        /// sequence stays null.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IEnumerable<VfsPath>, IEnumerable<IFileSystemNode>>>> GetNodesCompleted
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetNodesCompleted, value, SubscribeGetNodesCompleted);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetNodesCompleted, value, UnsubscribeGetNodesCompleted);
            }
        }

        /// <summary>
        /// The requested path is shown in alias form, and cancellation flows back to the wrapped
        /// provider's args.
        /// </summary>
        public event EventHandler<VfsPreEventArgs<VfsPath>> GetNodeStarting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetNodeStarting, value, SubscribeGetNodeStarting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetNodeStarting, value, UnsubscribeGetNodeStarting);
            }
        }

        /// <summary>
        /// Both the requested path and the resolved node are translated to alias form.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<VfsPath, IFileSystemNode>>> GetNodeExecuting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetNodeExecuting, value, SubscribeGetNodeExecuting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetNodeExecuting, value, UnsubscribeGetNodeExecuting);
            }
        }

        /// <summary>
        /// Same path-and-node translation as GetNodeExecuting, for the finished lookup.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<VfsPath, IFileSystemNode>>> GetNodeCompleted
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetNodeCompleted, value, SubscribeGetNodeCompleted);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetNodeCompleted, value, UnsubscribeGetNodeCompleted);
            }
        }

        /// <summary>
        /// The node being checked is shown in alias form, and cancelling propagates back.
        /// </summary>
        public event EventHandler<VfsPreEventArgs<IFileSystemNode>> ExistsStarting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.ExistsStarting, value, SubscribeExistsStarting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.ExistsStarting, value, UnsubscribeExistsStarting);
            }
        }

        /// <summary>
        /// The node is translated while the boolean result is kept; a result changed by a
        /// subscriber is copied back.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, bool>>> ExistsExecuting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.ExistsExecuting, value, SubscribeExistsExecuting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.ExistsExecuting, value, UnsubscribeExistsExecuting);
            }
        }

        /// <summary>
        /// Same translation as ExistsExecuting, for the finished check.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, bool>>> ExistsCompleted
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.ExistsCompleted, value, SubscribeExistsCompleted);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.ExistsCompleted, value, UnsubscribeExistsCompleted);
            }
        }

        /// <summary>
        /// The node about to be deleted is shown in alias form; cancelling stops the wrapped
        /// delete.
        /// </summary>
        public event EventHandler<VfsPreEventArgs<IFileSystemNode>> DeleteStarting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.DeleteStarting, value, SubscribeDeleteStarting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.DeleteStarting, value, UnsubscribeDeleteStarting);
            }
        }

        /// <summary>
        /// The node being deleted is translated; a null node stays null.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<IFileSystemNode>> DeleteExecuting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.DeleteExecuting, value, SubscribeDeleteExecuting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.DeleteExecuting, value, UnsubscribeDeleteExecuting);
            }
        }

        /// <summary>
        /// Same translation as DeleteExecuting, raised after the delete.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<IFileSystemNode>> DeleteCompleted
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.DeleteCompleted, value, SubscribeDeleteCompleted);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.DeleteCompleted, value, UnsubscribeDeleteCompleted);
            }
        }

        /// <summary>
        /// The new name is passed unchanged and only the node is translated; cancellation
        /// propagates back.
        /// </summary>
        public event EventHandler<VfsPreEventArgs<Tuple<string, IFileSystemNode>>> RenameStarting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.RenameStarting, value, SubscribeRenameStarting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.RenameStarting, value, UnsubscribeRenameStarting);
            }
        }

        /// <summary>
        /// Like RenameStarting, but a changed value is copied back instead of a cancellation.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<string, IFileSystemNode>>> RenameExecuting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.RenameExecuting, value, SubscribeRenameExecuting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.RenameExecuting, value, UnsubscribeRenameExecuting);
            }
        }

        /// <summary>
        /// Both nodes of the pair are translated to alias form.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, IFileSystemNode>>> RenameCompleted
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.RenameCompleted, value, SubscribeRenameCompleted);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.RenameCompleted, value, UnsubscribeRenameCompleted);
            }
        }

        /// <summary>
        /// The node whose path is requested is shown in alias form.
        /// </summary>
        public event EventHandler<VfsPreEventArgs<IFileSystemNode>> GetPathStarting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetPathStarting, value, SubscribeGetPathStarting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetPathStarting, value, UnsubscribeGetPathStarting);
            }
        }

        /// <summary>
        /// Subscribers receive the wrapped provider's args instance untouched, so the path there is
        /// still in target form.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, VfsPath>>> GetPathExecuting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetPathExecuting, value, SubscribeGetPathExecuting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetPathExecuting, value, UnsubscribeGetPathExecuting);
            }
        }

        /// <summary>
        /// Only the path is translated; the node in the pair is passed exactly as the wrapped
        /// provider supplied it.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, VfsPath>>> GetPathCompleted
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetPathCompleted, value, SubscribeGetPathCompleted);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetPathCompleted, value, UnsubscribeGetPathCompleted);
            }
        }

        /// <summary>
        /// Both nodes of the copy are translated, and cancelling stops the wrapped copy.
        /// </summary>
        public event EventHandler<VfsPreEventArgs<Tuple<IFileSystemNode, IFileSystemNode>>> CopyStarting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.CopyStarting, value, SubscribeCopyStarting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.CopyStarting, value, UnsubscribeCopyStarting);
            }
        }

        /// <summary>
        /// The path and both nodes of the triple are translated to alias form.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<VfsPath, IFileSystemNode, IFileSystemNode>>> CopyExecuting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.CopyExecuting, value, SubscribeCopyExecuting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.CopyExecuting, value, UnsubscribeCopyExecuting);
            }
        }

        /// <summary>
        /// Both nodes of the finished copy are translated.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, IFileSystemNode>>> CopyCompleted
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.CopyCompleted, value, SubscribeCopyCompleted);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.CopyCompleted, value, UnsubscribeCopyCompleted);
            }
        }

        /// <summary>
        /// Both nodes of the move are translated, and cancelling stops the wrapped move.
        /// </summary>
        public event EventHandler<VfsPreEventArgs<Tuple<IFileSystemNode, IFileSystemNode>>> MoveStarting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.MoveStarting, value, SubscribeMoveStarting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.MoveStarting, value, UnsubscribeMoveStarting);
            }
        }

        /// <summary>
        /// Both nodes are translated while the move runs.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, IFileSystemNode>>> MoveExecuting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.MoveExecuting, value, SubscribeMoveExecuting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.MoveExecuting, value, UnsubscribeMoveExecuting);
            }
        }

        /// <summary>
        /// Both nodes are translated once the move has finished.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, IFileSystemNode>>> MoveCompleted
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.MoveCompleted, value, SubscribeMoveCompleted);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.MoveCompleted, value, UnsubscribeMoveCompleted);
            }
        }

        /// <summary>
        /// The node about to be created is shown in alias form, and cancellation propagates back.
        /// </summary>
        public event EventHandler<VfsPreEventArgs<IFileSystemNode>> CreateStarting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.CreateStarting, value, SubscribeCreateStarting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.CreateStarting, value, UnsubscribeCreateStarting);
            }
        }

        /// <summary>
        /// The created node is translated; a replacement node from a subscriber is copied back.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<IFileSystemNode>> CreateExecuting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.CreateExecuting, value, SubscribeCreateExecuting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.CreateExecuting, value, UnsubscribeCreateExecuting);
            }
        }

        /// <summary>
        /// Same node translation as CreateExecuting, raised after creation.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<IFileSystemNode>> CreateCompleted
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.CreateCompleted, value, SubscribeCreateCompleted);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.CreateCompleted, value, UnsubscribeCreateCompleted);
            }
        }

        /// <summary>
        /// The node is translated and the content is passed unchanged.
        /// </summary>
        public event EventHandler<VfsPreEventArgs<Tuple<IFileSystemNode, NodeContent>>> SaveContentStarting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.SaveContentStarting, value, SubscribeSaveContentStarting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.SaveContentStarting, value, UnsubscribeSaveContentStarting);
            }
        }

        /// <summary>
        /// Node translated, content kept; a changed pair is copied back.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeContent>>> SaveContentExecuting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.SaveContentExecuting, value, SubscribeSaveContentExecuting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.SaveContentExecuting, value, UnsubscribeSaveContentExecuting);
            }
        }

        /// <summary>
        /// Only the saved node is carried, in alias form.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<IFileSystemNode>> SaveContentCompleted
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.SaveContentCompleted, value, SubscribeSaveContentCompleted);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.SaveContentCompleted, value, UnsubscribeSaveContentCompleted);
            }
        }

        /// <summary>
        /// The node is translated and the attributes passed unchanged.
        /// </summary>
        public event EventHandler<VfsPreEventArgs<Tuple<IFileSystemNode, NodeAttributes>>> SetAttributesStarting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.SetAttributesStarting, value, SubscribeSetAttributesStarting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.SetAttributesStarting, value, UnsubscribeSetAttributesStarting);
            }
        }

        /// <summary>
        /// Node translated, attributes kept; a changed pair is copied back.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeAttributes>>> SetAttributesExecuting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.SetAttributesExecuting, value, SubscribeSetAttributesExecuting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.SetAttributesExecuting, value, UnsubscribeSetAttributesExecuting);
            }
        }

        /// <summary>
        /// Only the updated node is carried, in alias form.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<IFileSystemNode>> SetAttributesCompleted
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.SetAttributesCompleted, value, SubscribeSetAttributesCompleted);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.SetAttributesCompleted, value, UnsubscribeSetAttributesCompleted);
            }
        }

        /// <summary>
        /// The node is translated and the tag name kept.
        /// </summary>
        public event EventHandler<VfsPreEventArgs<Tuple<IFileSystemNode, string>>> GetTagStarting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetTagStarting, value, SubscribeGetTagStarting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetTagStarting, value, UnsubscribeGetTagStarting);
            }
        }

        /// <summary>
        /// The node is translated; the tag name and value are kept.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, string, object>>> GetTagExecuting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetTagExecuting, value, SubscribeGetTagExecuting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetTagExecuting, value, UnsubscribeGetTagExecuting);
            }
        }

        /// <summary>
        /// Same triple translation as GetTagExecuting, for the finished read.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, string, object>>> GetTagCompleted
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetTagCompleted, value, SubscribeGetTagCompleted);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetTagCompleted, value, UnsubscribeGetTagCompleted);
            }
        }

        /// <summary>
        /// Node translated, tag name and new value kept; cancellation propagates back.
        /// </summary>
        public event EventHandler<VfsPreEventArgs<Tuple<IFileSystemNode, string, object>>> SetTagStarting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.SetTagStarting, value, SubscribeSetTagStarting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.SetTagStarting, value, UnsubscribeSetTagStarting);
            }
        }

        /// <summary>
        /// Same triple translation as SetTagStarting, but a changed value is copied back.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, string, object>>> SetTagExecuting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.SetTagExecuting, value, SubscribeSetTagExecuting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.SetTagExecuting, value, UnsubscribeSetTagExecuting);
            }
        }

        /// <summary>
        /// Carries only the node and the tag name; the node is translated.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, string>>> SetTagCompleted
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.SetTagCompleted, value, SubscribeSetTagCompleted);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.SetTagCompleted, value, UnsubscribeSetTagCompleted);
            }
        }

        /// <summary>
        /// Node translated, time information kept; cancellation propagates back.
        /// </summary>
        public event EventHandler<VfsPreEventArgs<Tuple<IFileSystemNode, NodeTimeInfo>>> SetTimeInfoStarting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.SetTimeInfoStarting, value, SubscribeSetTimeInfoStarting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.SetTimeInfoStarting, value, UnsubscribeSetTimeInfoStarting);
            }
        }

        /// <summary>
        /// Node translated, time information kept; a changed pair is copied back.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeTimeInfo>>> SetTimeInfoExecuting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.SetTimeInfoExecuting, value, SubscribeSetTimeInfoExecuting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.SetTimeInfoExecuting, value, UnsubscribeSetTimeInfoExecuting);
            }
        }

        /// <summary>
        /// Only the updated node is carried, in alias form.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<IFileSystemNode>> SetTimeInfoCompleted
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.SetTimeInfoCompleted, value, SubscribeSetTimeInfoCompleted);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.SetTimeInfoCompleted, value, UnsubscribeSetTimeInfoCompleted);
            }
        }

        /// <summary>
        /// The node whose length is requested is shown in alias form.
        /// </summary>
        public event EventHandler<VfsPreEventArgs<IFileSystemNode>> GetLengthStarting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetLengthStarting, value, SubscribeGetLengthStarting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetLengthStarting, value, UnsubscribeGetLengthStarting);
            }
        }

        /// <summary>
        /// Node translated; the length is passed unchanged and copied back if a subscriber changes
        /// the pair.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, long>>> GetLengthExecuting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetLengthExecuting, value, SubscribeGetLengthExecuting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetLengthExecuting, value, UnsubscribeGetLengthExecuting);
            }
        }

        /// <summary>
        /// Same translation as GetLengthExecuting, for the finished read.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, long>>> GetLengthCompleted
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetLengthCompleted, value, SubscribeGetLengthCompleted);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetLengthCompleted, value, UnsubscribeGetLengthCompleted);
            }
        }

        /// <summary>
        /// The node whose attributes are requested is shown in alias form.
        /// </summary>
        public event EventHandler<VfsPreEventArgs<IFileSystemNode>> GetAttributesStarting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetAttributesStarting, value, SubscribeGetAttributesStarting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetAttributesStarting, value, UnsubscribeGetAttributesStarting);
            }
        }

        /// <summary>
        /// Node translated, attributes kept.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeAttributes>>> GetAttributesExecuting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetAttributesExecuting, value, SubscribeGetAttributesExecuting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetAttributesExecuting, value, UnsubscribeGetAttributesExecuting);
            }
        }

        /// <summary>
        /// Same translation as GetAttributesExecuting, for the finished read.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeAttributes>>> GetAttributesCompleted
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetAttributesCompleted, value, SubscribeGetAttributesCompleted);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetAttributesCompleted, value, UnsubscribeGetAttributesCompleted);
            }
        }

        /// <summary>
        /// The node whose time information is requested is shown in alias form.
        /// </summary>
        public event EventHandler<VfsPreEventArgs<IFileSystemNode>> GetTimeInfoStarting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetTimeInfoStarting, value, SubscribeGetTimeInfoStarting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetTimeInfoStarting, value, UnsubscribeGetTimeInfoStarting);
            }
        }

        /// <summary>
        /// Node translated, time information kept.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeTimeInfo>>> GetTimeInfoExecuting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetTimeInfoExecuting, value, SubscribeGetTimeInfoExecuting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetTimeInfoExecuting, value, UnsubscribeGetTimeInfoExecuting);
            }
        }

        /// <summary>
        /// Same translation as GetTimeInfoExecuting, for the finished read.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeTimeInfo>>> GetTimeInfoCompleted
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetTimeInfoCompleted, value, SubscribeGetTimeInfoCompleted);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetTimeInfoCompleted, value, UnsubscribeGetTimeInfoCompleted);
            }
        }

        /// <summary>
        /// The parent node is shown in alias form before listing.
        /// </summary>
        public event EventHandler<VfsPreEventArgs<IFileSystemNode>> GetChildrenStarting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetChildrenStarting, value, SubscribeGetChildrenStarting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetChildrenStarting, value, UnsubscribeGetChildrenStarting);
            }
        }

        /// <summary>
        /// The parent and every child are translated; the children are collected into an array when
        /// the args are built, and the type filter is kept.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeType, IEnumerable<IFileSystemNode>>>> GetChildrenExecuting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetChildrenExecuting, value, SubscribeGetChildrenExecuting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetChildrenExecuting, value, UnsubscribeGetChildrenExecuting);
            }
        }

        /// <summary>
        /// Same translation as GetChildrenExecuting, for the finished listing.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeType, IEnumerable<IFileSystemNode>>>> GetChildrenCompleted
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetChildrenCompleted, value, SubscribeGetChildrenCompleted);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetChildrenCompleted, value, UnsubscribeGetChildrenCompleted);
            }
        }

        /// <summary>
        /// The node is translated and the content parameters are kept.
        /// </summary>
        public event EventHandler<VfsPreEventArgs<Tuple<IFileSystemNode, NodeContentParameters>>> GetContentStarting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetContentStarting, value, SubscribeGetContentStarting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetContentStarting, value, UnsubscribeGetContentStarting);
            }
        }

        /// <summary>
        /// The node is translated; the parameters and the content are passed unchanged.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeContentParameters, NodeContent>>> GetContentExecuting
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetContentExecuting, value, SubscribeGetContentExecuting);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetContentExecuting, value, UnsubscribeGetContentExecuting);
            }
        }

        /// <summary>
        /// Same translation as GetContentExecuting, for the finished read.
        /// </summary>
        public event EventHandler<VfsPostEventArgs<Tuple<IFileSystemNode, NodeContentParameters, NodeContent>>> GetContentCompleted
        {
            add
            {
                EnsureNotDisposed();
                mEventHandlers.AddHandler(VfsEventKey.GetContentCompleted, value, SubscribeGetContentCompleted);
            }
            remove
            {
                EnsureNotDisposed();
                mEventHandlers.RemoveHandler(VfsEventKey.GetContentCompleted, value, UnsubscribeGetContentCompleted);
            }
        }

        /// <summary>
        /// Gets the wrapped provider if it is a wrapper itself.
        /// </summary>
        public IVfsWrapper InnerWrapper
        {
            get
            {
                // Goes through InnerProvider, so it throws after disposal; a wrapped provider that
                // is not an IVfsWrapper gives null.
                return InnerProvider as IVfsWrapper;
            }
        }

        /// <summary>
        /// Holds no state to reset here; derived classes may override it.
        /// </summary>
        public virtual void Reset()
        {
        }

        public virtual void BeginOperation(OperationContext context)
        {
            // Operation tracking is handed to the wrapped provider when it supports it; without a
            // tracker the call does nothing.
            _callTracker?.BeginOperation(context);
        }

        public virtual void EndOperation(OperationContext context)
        {
            // Ends the operation on the wrapped tracker, if there is one.
            _callTracker?.EndOperation(context);
        }

        public virtual OperationContext GetCurrentOperation()
        {
            // Returns null when the wrapped provider does not track operations.
            return _callTracker?.GetCurrentOperation();
        }

        public virtual void UpdateOperation(Func<OperationContext, OperationContext> update)
        {
            // The update function is passed on unchanged and is never invoked when there is no
            // tracker.
            _callTracker?.UpdateOperation(update);
        }

        public virtual OperationState GetOperationState()
        {
            // Returns null when the wrapped provider does not track operations.
            return _callTracker?.GetOperationState();
        }

        /// <summary>
        /// Returns a <see cref="string"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="string"/> that represents this instance.</returns>
        public override string ToString()
        {
            // The arguments are the concrete class name, then Name, AliasProviderName and the
            // mapping. All three go through checked getters, so formatting throws
            // ObjectDisposedException after disposal.
            return StringHelper.Format("Vfs(AliasPath)Provider: {0} Protocol: {1}, AliasProtocol: {2}, PathMapping: {3}", new object[] { GetType().Name, Name, AliasProviderName, PathMapping });
        }

        /// <summary>
        /// Disposes managed resources.
        /// </summary>
        protected virtual void DisposeManagedResources(bool disposing)
        {
            // A false argument releases nothing; Dispose always passes true.
            if (!disposing)
                return;

            // The call counter is released first.
            _calls.Dispose();
            // Handlers on the wrapped provider are detached while the handler list still holds its
            // keys; disposing the list first would leave nothing to enumerate.
            DisposeHandlers();
            mEventHandlers.Dispose();
        }

        /// <summary>
        /// Calls the function while counting the calls made through this provider.
        /// </summary>
        /// <typeparam name="TR">Type of returned result.</typeparam>
        /// <param name="function">Function to call.</param>
        /// <returns>Result of the function.</returns>
        protected TR Call<TR>(Func<TR> function)
        {
            // The counter is raised before the function runs and lowered in finally, so an
            // exception from the wrapped provider still restores it. A nested call, for example a
            // subscriber calling back into this provider, raises it further, and it returns to the
            // outer level as the inner call ends.
            try
            {
                ++_calls.Value;
                return function.Invoke();
            }
            finally
            {
                --_calls.Value;
            }
        }

        /// <summary>
        /// Moves a node created in an aliased directory under the alias path of that directory.
        /// </summary>
        protected virtual IFileSystemNode WrapCreatedNode(IFileSystemNode node, IDirectoryNode parent)
        {
            // Only a child created under a parent lying in the alias path is rewrapped. For a new
            // node named a.txt, its path becomes the parent's path with a.txt appended, and the
            // parent becomes its parent.
            if (IsAliasPath(((IFileSystemNode)parent).Path))
                return NodeHelper.Rewrap(node, ((IFileSystemNode)parent).Path.Append(node.Name), parent);

            // A parent outside the alias path leaves the wrapped provider's node as it is.
            return node;
        }

        /// <summary>
        /// Gets the root directory as seen under the alias path.
        /// </summary>
        protected virtual IDirectoryNode GetAliasRoot()
        {
            // Virtual, so a derived class can supply a different alias root; GetRoot and
            // OnGetRootCompleted both go through it.
            return _aliasRoot;
        }

        protected void EnsureNotDisposed()
        {
            // Uses the runtime type's full name, so the exception names the derived class.
            if (_disposed)
                throw new ObjectDisposedException(GetType().FullName);
        }

        /// <summary>
        /// Wraps the event args in a lazy value which returns the same instance.
        /// </summary>
        protected virtual Lazy<TEventArgs> WrapInLazyValue<[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicConstructors)] TEventArgs>(TEventArgs eventArgs)
        {
            // The lazy value returns the very instance passed in, so subscribers edit the wrapped
            // provider's args directly and nothing has to be copied back.
            return new Lazy<TEventArgs>(() => eventArgs);
        }

        /// <summary>
        /// Returns an action which cancels the original event args when the raised ones were canceled.
        /// </summary>
        protected static Action PropagateCancellation<TEventArgs>(VfsPreEventArgs<TEventArgs> eventArgs, Lazy<VfsPreEventArgs<TEventArgs>> lazyArgs)
        {
            // Runs after the subscribers return. IsValueCreated is true only when RaiseEvent
            // actually invoked a handler, so translated args are never built just to be inspected.
            return () =>
            {
                if (lazyArgs.IsValueCreated && lazyArgs.Value.IsCanceled)
                    eventArgs.Cancel();
            };
        }

        /// <summary>
        /// Translates a path of the wrapped provider to the alias path.
        /// </summary>
        protected virtual VfsPath ToAliasPath(VfsPath path)
        {
            // Paths outside the target path are returned as the same instance, and WrapResult
            // relies on that reference identity.
            if (!IsTargetPath(path))
                return path;

            // The target root itself maps to the alias path exactly.
            if (IsTargetRoot(path))
                return PathMapping.AliasPath;

            // Cuts as many leading characters from the full path as the target's full path has,
            // then normalizes the rest. For a target full path of 10 characters, the first 10 are
            // dropped and the remainder becomes the path relative to the alias.
            var relativePath = PathHelper.Normalize(path.FullPath.Remove(0, PathMapping.TargetPath.FullPath.Length));
            // The result is rebuilt from the alias provider name, the alias local path and that
            // relative remainder.
            return VfsPath.Create(AliasProviderName, PathMapping.AliasPath.GetLocalPath(), relativePath);
        }

        protected virtual bool IsTargetRoot(VfsPath path)
        {
            // Compares with Equals, so an equal but separate path instance also counts as the
            // target root.
            return path.Equals(PathMapping.TargetPath);
        }

        protected bool IsTargetPath(VfsPath path)
        {
            // The target root itself also passes this test; ToAliasPath handles that case before
            // stripping a prefix.
            return path.StartsWith(PathMapping.TargetPath);
        }

        /// <summary>
        /// Returns an action which copies a changed value of the raised event args back to the original ones.
        /// </summary>
        protected static Action PropagateValue<TArgs>(VfsPostEventArgs<TArgs> eventArgs, Lazy<VfsPostEventArgs<TArgs>> lazyArgs)
        {
            // Runs after the subscribers return. A changed value is copied back as the subscriber
            // set it, without translation to target form, and only if a handler actually ran.
            return () =>
            {
                if (lazyArgs.IsValueCreated && lazyArgs.Value.IsValueChanged)
                    eventArgs.Value = lazyArgs.Value.Value;
            };
        }

        /// <summary>
        /// Raises a pre-event whose only payload is a node. The node is translated only if a
        /// subscriber exists, and cancellation is propagated back.
        /// </summary>
        protected virtual void RaisePreNodeEvent(object key, VfsPreEventArgs<IFileSystemNode> e)
        {
            var lazyArgs = new Lazy<VfsPreEventArgs<IFileSystemNode>>(() =>
            {
                var node = e.Value;
                return new VfsPreEventArgs<IFileSystemNode>(ToAliasNode(node));
            });
            RaiseEvent(key, lazyArgs, PropagateCancellation(e, lazyArgs));
        }

        protected virtual IFileSystemNode ToAliasNode(IFileSystemNode node)
        {
            // Reuses WrapResult, so event payloads get the same treatment as call results: null,
            // detached nodes and nodes outside the target path pass through unchanged.
            return WrapResult(() => node);
        }

        /// <summary>
        /// Post-event for a node paired with a value. The node is translated and the value kept,
        /// and an optional transform may adjust the built args before they are raised.
        /// </summary>
        protected virtual void RaisePostNodeValueEvent<TValue>(object key, VfsPostEventArgs<Tuple<IFileSystemNode, TValue>> e, Func<VfsPostEventArgs<Tuple<IFileSystemNode, TValue>>, VfsPostEventArgs<Tuple<IFileSystemNode, TValue>>> transform = null)
        {
            // Without a transform the identity function is used, so the args are raised exactly as
            // built.
            var finalTransform = transform ?? (args => args);
            var lazyArgs = new Lazy<VfsPostEventArgs<Tuple<IFileSystemNode, TValue>>>(() =>
            {
                var node = e.Value.Item1;
                var args = new VfsPostEventArgs<Tuple<IFileSystemNode, TValue>>(Tuple.Create(ToAliasNode(node), e.Value.Item2));
                return finalTransform(args);
            });
            RaiseEvent(key, lazyArgs, PropagateValue(e, lazyArgs));
        }

        /// <summary>
        /// Post-event for a pair of nodes. Both are read from the args now but translated only when
        /// a handler needs the args.
        /// </summary>
        protected virtual void RaisePostNodePairEvent(object key, VfsPostEventArgs<Tuple<IFileSystemNode, IFileSystemNode>> e)
        {
            var first = e.Value.Item1;
            var second = e.Value.Item2;
            var lazyArgs = new Lazy<VfsPostEventArgs<Tuple<IFileSystemNode, IFileSystemNode>>>(() =>
            {
                var aliasFirst = ToAliasNode(first);
                var aliasSecond = ToAliasNode(second);
                return new VfsPostEventArgs<Tuple<IFileSystemNode, IFileSystemNode>>(Tuple.Create(aliasFirst, aliasSecond));
            });
            RaiseEvent(key, lazyArgs, PropagateValue(e, lazyArgs));
        }

        /// <summary>
        /// Post-event whose only payload is a node; the node is translated lazily and a change is
        /// copied back.
        /// </summary>
        protected virtual void RaisePostNodeEvent(object key, VfsPostEventArgs<IFileSystemNode> e)
        {
            var lazyArgs = new Lazy<VfsPostEventArgs<IFileSystemNode>>(() =>
            {
                var node = e.Value;
                return new VfsPostEventArgs<IFileSystemNode>(ToAliasNode(node));
            });
            RaiseEvent(key, lazyArgs, PropagateValue(e, lazyArgs));
        }

        /// <summary>
        /// Pre-event for a node paired with a value; the node is translated, the value kept and
        /// cancellation propagated.
        /// </summary>
        protected virtual void RaisePreNodeValueEvent<TValue>(object key, VfsPreEventArgs<Tuple<IFileSystemNode, TValue>> e)
        {
            var lazyArgs = new Lazy<VfsPreEventArgs<Tuple<IFileSystemNode, TValue>>>(() =>
            {
                var node = e.Value.Item1;
                return new VfsPreEventArgs<Tuple<IFileSystemNode, TValue>>(Tuple.Create(ToAliasNode(node), e.Value.Item2));
            });
            RaiseEvent(key, lazyArgs, PropagateCancellation(e, lazyArgs));
        }

        /// <summary>
        /// Post-event for a node with two further values, which are passed through unchanged.
        /// </summary>
        protected virtual void RaisePostNodeValuesEvent<T1, T2>(object key, VfsPostEventArgs<Tuple<IFileSystemNode, T1, T2>> e)
        {
            var lazyArgs = new Lazy<VfsPostEventArgs<Tuple<IFileSystemNode, T1, T2>>>(() =>
            {
                var node = e.Value.Item1;
                return new VfsPostEventArgs<Tuple<IFileSystemNode, T1, T2>>(Tuple.Create(ToAliasNode(node), e.Value.Item2, e.Value.Item3));
            });
            RaiseEvent(key, lazyArgs, PropagateValue(e, lazyArgs));
        }

        /// <summary>
        /// Pre-event counterpart of the node-plus-two-values event, propagating cancellation
        /// instead of a changed value.
        /// </summary>
        protected virtual void RaisePreNodeValuesEvent<T1, T2>(object key, VfsPreEventArgs<Tuple<IFileSystemNode, T1, T2>> e)
        {
            var lazyArgs = new Lazy<VfsPreEventArgs<Tuple<IFileSystemNode, T1, T2>>>(() =>
            {
                var node = e.Value.Item1;
                return new VfsPreEventArgs<Tuple<IFileSystemNode, T1, T2>>(Tuple.Create(ToAliasNode(node), e.Value.Item2, e.Value.Item3));
            });
            RaiseEvent(key, lazyArgs, PropagateCancellation(e, lazyArgs));
        }

        /// <summary>
        /// Returns the node got from the function in its alias form.
        /// </summary>
        protected virtual IFileSystemNode WrapResult(Func<IFileSystemNode> getNode)
        {
            // The function is invoked first; a null result, or a node whose provider is the
            // detached one, is returned without translation.
            var node = getNode.Invoke();
            if (node == null || IsDetached(node))
                return node;

            // For a node outside the target path, ToAliasPath returns the same path instance, so
            // the comparison below succeeds and the node is returned unchanged.
            var aliasPath = ToAliasPath(node.Path);
            if (aliasPath == node.Path)
                return node;

            // Only nodes whose path really changed get an outer node from the derived class.
            return CreateOuterNode(node, aliasPath);
        }

        /// <summary>
        /// Raises the event registered under the key, but only within a call made through this provider.
        /// </summary>
        protected virtual void RaiseEvent<[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicConstructors)] TEventArgs>(object key, Lazy<TEventArgs> eventArgs, Action afterRaise = null) where TEventArgs : EventArgs
        {
            // Without afterRaise a no-op action is used, so the invocation below needs no null
            // check.
            var afterHandlers = afterRaise ?? (() => { });
            // Events from the wrapped provider are dropped unless a call through Call is running,
            // so activity outside such calls is not reported by this provider.
            if (!IsInCall())
                return;

            // A key without subscribers gives null and nothing is raised; the lazy args are then
            // never built and the after-raise step never runs.
            var handler = mEventHandlers.GetHandler<EventHandler<TEventArgs>>(key);
            if (handler != null)
            {
                // Reading Value here builds the translated args on first use, so handlers always
                // receive the translated instance.
                handler.Invoke(this, eventArgs.Value);
                afterHandlers.Invoke();
            }
        }

        protected virtual bool IsAliasPath(VfsPath path)
        {
            // Membership in the alias tree is decided by StartsWith on the alias path, which
            // includes the alias path itself.
            return path.StartsWith(PathMapping.AliasPath);
        }

        /// <summary>
        /// Translates an alias path to the path of the wrapped provider.
        /// </summary>
        protected virtual VfsPath ToTargetPath(VfsPath path)
        {
            // A null or empty path becomes VfsPath.Empty without consulting the mapping.
            if (Equals(path, null) || path.Equals(VfsPath.Empty))
                return VfsPath.Empty;

            // Paths outside the alias path are returned as the same instance and reach the wrapped
            // provider unchanged.
            if (!IsAliasPath(path))
                return path;

            // Drops the alias path's segments and appends the rest to the target path. With a
            // two-segment alias path, a four-segment path keeps its last two segments under the
            // target path; the alias path itself maps to the target path.
            return VfsPath.Combine(PathMapping.TargetPath, path.Segments.Skip(PathMapping.AliasPath.GetSegmentCount()).ToArray());
        }

        private void DisposeHandlers()
        {
            // Rebuilds one delegate per subscribed key through HandlerFactories. Delegates bound
            // to the same method on the same instance compare equal, so these new delegates match
            // the ones the Subscribe methods attached.
            var handlers = mEventHandlers.GetEntries()
                .Select(entry => entry.Key)
                .Select(key => new KeyValuePair<object, Delegate>(key, CreateHandler(key)));

            // Uses the field directly while disposal is under way. The Select above is deferred
            // and is enumerated inside RemoveHandlers.
            EventHandlerHelper.RemoveHandlers(_vfsProvider, handlers);
        }

        private Delegate CreateHandler(object key)
        {
            // Throws KeyNotFoundException for a key that has no entry in the factory table.
            return HandlerFactories[key].Invoke(this);
        }

        private IDirectoryNode ToTargetDirectory(IDirectoryNode directory)
        {
            // Only a directory in alias form is unwrapped; any other directory is returned as it
            // is.
            if (!IsAliasPath(((IFileSystemNode)directory).Path))
                return directory;

            // The as-cast gives null when the unwrapped result is not a directory node.
            return NodeHelper.UnwrapDirectory(directory) as IDirectoryNode;
        }

        private IEnumerable<IFileSystemNode> GetNodesCore<TNode>(IEnumerable<VfsPath> paths, Func<IEnumerable<VfsPath>, IEnumerable<TNode>> getNodes) where TNode : IFileSystemNode
        {
            // Each original path is paired with its target form and the pairs are materialized
            // right away; only the target forms are sent to the wrapped provider.
            var pathPairs = paths.Select(path => new Pair<VfsPath, VfsPath>(path, ToTargetPath(path))).ToArray();
            // The wrapped provider's nodes are translated back lazily, one at a time, as the
            // result is enumerated.
            return getNodes.Invoke(pathPairs.Select(pair => pair.Second)).Select(node => WrapResult(() => node));
        }

        private TNode GetNodeCore<TNode>(VfsPath path, Func<VfsPath, IFileSystemNode> getNode) where TNode : class, IFileSystemNode
        {
            // The path is translated before the lookup, and a null node from the wrapped provider
            // stays null through WrapResult.
            var innerPath = ToTargetPath(path);
            var node = getNode.Invoke(innerPath);
            return WrapResult(() => node) as TNode;
        }

        private bool IsInCall()
        {
            // True while at least one function passed to Call has not yet finished.
            return _calls.Value > 0;
        }

        private void EnsureNotRoot(VfsPath path)
        {
            // Relies on the path's own IsRoot flag, checked on the path as the caller gave it.
            if (path.IsRoot)
                throw new FileSystemException("Operation is not supported on the root node.");
        }

        #region Handlers

        private void OnGetRootExecuting(object sender, VfsPostEventArgs<IDirectoryNode> e)
        {
            // The args are shared with the wrapped provider, so the copy-back step only reassigns
            // a value onto the same instance.
            var lazyArgs = WrapInLazyValue(e);
            RaiseEvent(VfsEventKey.GetRootExecuting, lazyArgs, PropagateValue(e, lazyArgs));
        }

        private void OnGetRootCompleted(object sender, VfsPostEventArgs<IDirectoryNode> e)
        {
            var lazyArgs = new Lazy<VfsPostEventArgs<IDirectoryNode>>(() =>
            {
                // A null value, or a root other than the captured inner root, falls through to the
                // original args, which are then raised unchanged.
                if (e.Value != null && e.Value == InnerRoot)
                    return new VfsPostEventArgs<IDirectoryNode>(GetAliasRoot());

                return e;
            });
            RaiseEvent(VfsEventKey.GetRootCompleted, lazyArgs, PropagateValue(e, lazyArgs));
        }

        private void OnGetNodesStarting(object sender, VfsPreEventArgs<IEnumerable<VfsPath>> e)
        {
            // Unlike the other handlers, the paths are translated here right away, before it is
            // known whether any subscriber exists.
            var aliasPaths = e.Value.Select(ToAliasPath).ToArray();
            var lazyArgs = new Lazy<VfsPreEventArgs<IEnumerable<VfsPath>>>(() => new VfsPreEventArgs<IEnumerable<VfsPath>>(aliasPaths));
            RaiseEvent(VfsEventKey.GetNodesStarting, lazyArgs, PropagateCancellation(e, lazyArgs));
        }

        private void OnGetNodesExecuting(object sender, VfsPostEventArgs<Tuple<IEnumerable<VfsPath>, IEnumerable<IFileSystemNode>>> e)
        {
            RaisePostNodesEvent(VfsEventKey.GetNodesExecuting, e);
        }

        private void RaisePostNodesEvent(object key, VfsPostEventArgs<Tuple<IEnumerable<VfsPath>, IEnumerable<IFileSystemNode>>> e)
        {
            // Both sequences are deferred Select calls, translated on every enumeration; a null
            // node sequence stays null.
            var aliasPaths = e.Value.Item1.Select(ToAliasPath);
            var aliasNodes = e.Value.Item2 == null ? null : e.Value.Item2.Select(ToAliasNode);
            var lazyArgs = new Lazy<VfsPostEventArgs<Tuple<IEnumerable<VfsPath>, IEnumerable<IFileSystemNode>>>>(() =>
                new VfsPostEventArgs<Tuple<IEnumerable<VfsPath>, IEnumerable<IFileSystemNode>>>(Tuple.Create(aliasPaths, aliasNodes)));
            RaiseEvent(key, lazyArgs, PropagateValue(e, lazyArgs));
        }

        private void OnGetNodesCompleted(object sender, VfsPostEventArgs<Tuple<IEnumerable<VfsPath>, IEnumerable<IFileSystemNode>>> e)
        {
            RaisePostNodesEvent(VfsEventKey.GetNodesCompleted, e);
        }

        private void OnGetNodeStarting(object sender, VfsPreEventArgs<VfsPath> e)
        {
            // The path is translated only when a subscriber needs the args.
            var lazyArgs = new Lazy<VfsPreEventArgs<VfsPath>>(() => new VfsPreEventArgs<VfsPath>(ToAliasPath(e.Value)));
            RaiseEvent(VfsEventKey.GetNodeStarting, lazyArgs, PropagateCancellation(e, lazyArgs));
        }

        private void OnGetNodeExecuting(object sender, VfsPostEventArgs<Tuple<VfsPath, IFileSystemNode>> e)
        {
            RaisePostPathNodeEvent(VfsEventKey.GetNodeExecuting, e);
        }

        private void RaisePostPathNodeEvent(object key, VfsPostEventArgs<Tuple<VfsPath, IFileSystemNode>> e)
        {
            // Translates the path and the node together into a new pair.
            var lazyArgs = new Lazy<VfsPostEventArgs<Tuple<VfsPath, IFileSystemNode>>>(() =>
                new VfsPostEventArgs<Tuple<VfsPath, IFileSystemNode>>(Tuple.Create(ToAliasPath(e.Value.Item1), ToAliasNode(e.Value.Item2))));
            RaiseEvent(key, lazyArgs, PropagateValue(e, lazyArgs));
        }

        private void OnGetNodeCompleted(object sender, VfsPostEventArgs<Tuple<VfsPath, IFileSystemNode>> e)
        {
            RaisePostPathNodeEvent(VfsEventKey.GetNodeCompleted, e);
        }

        private void OnExistsStarting(object sender, VfsPreEventArgs<IFileSystemNode> e)
        {
            RaisePreNodeEvent(VfsEventKey.ExistsStarting, e);
        }

        private void OnExistsExecuting(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, bool>> e)
        {
            RaisePostExistsEvent(VfsEventKey.ExistsExecuting, e);
        }

        private void RaisePostExistsEvent(object key, VfsPostEventArgs<Tuple<IFileSystemNode, bool>> e)
        {
            // Only the node is translated; the boolean result is copied into the new tuple as is.
            var lazyArgs = new Lazy<VfsPostEventArgs<Tuple<IFileSystemNode, bool>>>(() =>
            {
                var node = e.Value.Item1;
                return new VfsPostEventArgs<Tuple<IFileSystemNode, bool>>(Tuple.Create(ToAliasNode(node), e.Value.Item2));
            });
            RaiseEvent(key, lazyArgs, PropagateValue(e, lazyArgs));
        }

        private void OnExistsCompleted(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, bool>> e)
        {
            RaisePostExistsEvent(VfsEventKey.ExistsCompleted, e);
        }

        private void OnDeleteStarting(object sender, VfsPreEventArgs<IFileSystemNode> e)
        {
            RaisePreNodeEvent(VfsEventKey.DeleteStarting, e);
        }

        private void OnDeleteExecuting(object sender, VfsPostEventArgs<IFileSystemNode> e)
        {
            RaiseDeleteEvent(VfsEventKey.DeleteExecuting, e);
        }

        private void RaiseDeleteEvent(object key, VfsPostEventArgs<IFileSystemNode> e)
        {
            // ToAliasNode passes a null node through, so a deleted node reported as null stays
            // null.
            var lazyArgs = new Lazy<VfsPostEventArgs<IFileSystemNode>>(() => new VfsPostEventArgs<IFileSystemNode>(ToAliasNode(e.Value)));
            RaiseEvent(key, lazyArgs, PropagateValue(e, lazyArgs));
        }

        private void OnDeleteCompleted(object sender, VfsPostEventArgs<IFileSystemNode> e)
        {
            RaiseDeleteEvent(VfsEventKey.DeleteCompleted, e);
        }

        private void OnRenameStarting(object sender, VfsPreEventArgs<Tuple<string, IFileSystemNode>> e)
        {
            // The new name in the first item is kept and only the node in the second item is
            // translated.
            var lazyArgs = new Lazy<VfsPreEventArgs<Tuple<string, IFileSystemNode>>>(() =>
            {
                var node = e.Value.Item2;
                var aliasNode = ToAliasNode(node);
                return new VfsPreEventArgs<Tuple<string, IFileSystemNode>>(Tuple.Create(e.Value.Item1, aliasNode));
            });
            RaiseEvent(VfsEventKey.RenameStarting, lazyArgs, PropagateCancellation(e, lazyArgs));
        }

        private void OnRenameExecuting(object sender, VfsPostEventArgs<Tuple<string, IFileSystemNode>> e)
        {
            // Same shape as OnRenameStarting, but a changed value is copied back instead of a
            // cancellation.
            var lazyArgs = new Lazy<VfsPostEventArgs<Tuple<string, IFileSystemNode>>>(() =>
            {
                var node = e.Value.Item2;
                var aliasNode = ToAliasNode(node);
                return new VfsPostEventArgs<Tuple<string, IFileSystemNode>>(Tuple.Create(e.Value.Item1, aliasNode));
            });
            RaiseEvent(VfsEventKey.RenameExecuting, lazyArgs, PropagateValue(e, lazyArgs));
        }

        private void OnRenameCompleted(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, IFileSystemNode>> e)
        {
            RaisePostNodePairEvent(VfsEventKey.RenameCompleted, e);
        }

        private void OnGetPathStarting(object sender, VfsPreEventArgs<IFileSystemNode> e)
        {
            RaisePreNodeEvent(VfsEventKey.GetPathStarting, e);
        }

        private void OnGetPathExecuting(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, VfsPath>> e)
        {
            // No copy-back step is passed, since handlers already work on the wrapped provider's
            // own args.
            var lazyArgs = WrapInLazyValue(e);
            RaiseEvent(VfsEventKey.GetPathExecuting, lazyArgs);
        }

        private void OnGetPathCompleted(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, VfsPath>> e)
        {
            // Only the second item, the path, is translated; the node is reused as received.
            var lazyArgs = new Lazy<VfsPostEventArgs<Tuple<IFileSystemNode, VfsPath>>>(() =>
                new VfsPostEventArgs<Tuple<IFileSystemNode, VfsPath>>(Tuple.Create(e.Value.Item1, ToAliasPath(e.Value.Item2))));
            RaiseEvent(VfsEventKey.GetPathCompleted, lazyArgs, PropagateValue(e, lazyArgs));
        }

        private void OnCopyStarting(object sender, VfsPreEventArgs<Tuple<IFileSystemNode, IFileSystemNode>> e)
        {
            RaisePreNodePairEvent(VfsEventKey.CopyStarting, e);
        }

        private void RaisePreNodePairEvent(object key, VfsPreEventArgs<Tuple<IFileSystemNode, IFileSystemNode>> e)
        {
            // Both nodes are read now but translated only when the lazy args are built.
            var first = e.Value.Item1;
            var second = e.Value.Item2;
            var lazyArgs = new Lazy<VfsPreEventArgs<Tuple<IFileSystemNode, IFileSystemNode>>>(() =>
            {
                var aliasFirst = ToAliasNode(first);
                var aliasSecond = ToAliasNode(second);
                return new VfsPreEventArgs<Tuple<IFileSystemNode, IFileSystemNode>>(Tuple.Create(aliasFirst, aliasSecond));
            });
            RaiseEvent(key, lazyArgs, PropagateCancellation(e, lazyArgs));
        }

        private void OnCopyExecuting(object sender, VfsPostEventArgs<Tuple<VfsPath, IFileSystemNode, IFileSystemNode>> e)
        {
            // The first item is the path and the second and third are nodes; all three are
            // translated when the args are built.
            var source = e.Value.Item2;
            var target = e.Value.Item3;
            var path = e.Value.Item1;
            var lazyArgs = new Lazy<VfsPostEventArgs<Tuple<VfsPath, IFileSystemNode, IFileSystemNode>>>(() =>
            {
                var aliasSource = ToAliasNode(source);
                var aliasTarget = ToAliasNode(target);
                return new VfsPostEventArgs<Tuple<VfsPath, IFileSystemNode, IFileSystemNode>>(Tuple.Create(ToAliasPath(path), aliasSource, aliasTarget));
            });
            RaiseEvent(VfsEventKey.CopyExecuting, lazyArgs, PropagateValue(e, lazyArgs));
        }

        private void OnCopyCompleted(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, IFileSystemNode>> e)
        {
            RaisePostNodePairEvent(VfsEventKey.CopyCompleted, e);
        }

        private void OnMoveStarting(object sender, VfsPreEventArgs<Tuple<IFileSystemNode, IFileSystemNode>> e)
        {
            RaisePreNodePairEvent(VfsEventKey.MoveStarting, e);
        }

        private void OnMoveExecuting(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, IFileSystemNode>> e)
        {
            RaisePostNodePairEvent(VfsEventKey.MoveExecuting, e);
        }

        private void OnMoveCompleted(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, IFileSystemNode>> e)
        {
            RaisePostNodePairEvent(VfsEventKey.MoveCompleted, e);
        }

        private void OnCreateStarting(object sender, VfsPreEventArgs<IFileSystemNode> e)
        {
            RaisePreNodeEvent(VfsEventKey.CreateStarting, e);
        }

        private void OnCreateExecuting(object sender, VfsPostEventArgs<IFileSystemNode> e)
        {
            RaisePostNodeEvent(VfsEventKey.CreateExecuting, e);
        }

        private void OnCreateCompleted(object sender, VfsPostEventArgs<IFileSystemNode> e)
        {
            RaisePostNodeEvent(VfsEventKey.CreateCompleted, e);
        }

        private void OnSaveContentStarting(object sender, VfsPreEventArgs<Tuple<IFileSystemNode, NodeContent>> e)
        {
            // The content is carried unchanged next to the translated node.
            RaisePreNodeValueEvent<NodeContent>(VfsEventKey.SaveContentStarting, e);
        }

        private void OnSaveContentExecuting(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, NodeContent>> e)
        {
            // Any content change a subscriber makes is copied back to the wrapped provider's args.
            RaisePostNodeValueEvent<NodeContent>(VfsEventKey.SaveContentExecuting, e);
        }

        private void OnSaveContentCompleted(object sender, VfsPostEventArgs<IFileSystemNode> e)
        {
            RaisePostNodeEvent(VfsEventKey.SaveContentCompleted, e);
        }

        private void OnSetAttributesStarting(object sender, VfsPreEventArgs<Tuple<IFileSystemNode, NodeAttributes>> e)
        {
            RaisePreNodeValueEvent<NodeAttributes>(VfsEventKey.SetAttributesStarting, e);
        }

        private void OnSetAttributesExecuting(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, NodeAttributes>> e)
        {
            RaisePostNodeValueEvent<NodeAttributes>(VfsEventKey.SetAttributesExecuting, e);
        }

        private void OnSetAttributesCompleted(object sender, VfsPostEventArgs<IFileSystemNode> e)
        {
            RaisePostNodeEvent(VfsEventKey.SetAttributesCompleted, e);
        }

        private void OnGetTagStarting(object sender, VfsPreEventArgs<Tuple<IFileSystemNode, string>> e)
        {
            RaisePreNodeValueEvent<string>(VfsEventKey.GetTagStarting, e);
        }

        private void OnGetTagExecuting(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, string, object>> e)
        {
            // The tag name and value are passed unchanged alongside the translated node.
            RaisePostNodeValuesEvent<string, object>(VfsEventKey.GetTagExecuting, e);
        }

        private void OnGetTagCompleted(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, string, object>> e)
        {
            RaisePostNodeValuesEvent<string, object>(VfsEventKey.GetTagCompleted, e);
        }

        private void OnSetTagStarting(object sender, VfsPreEventArgs<Tuple<IFileSystemNode, string, object>> e)
        {
            RaisePreNodeValuesEvent<string, object>(VfsEventKey.SetTagStarting, e);
        }

        private void OnSetTagExecuting(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, string, object>> e)
        {
            RaisePostNodeValuesEvent<string, object>(VfsEventKey.SetTagExecuting, e);
        }

        private void OnSetTagCompleted(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, string>> e)
        {
            // The node-plus-value helper is reused with the tag name as the value.
            RaisePostNodeValueEvent<string>(VfsEventKey.SetTagCompleted, e);
        }

        private void OnSetTimeInfoStarting(object sender, VfsPreEventArgs<Tuple<IFileSystemNode, NodeTimeInfo>> e)
        {
            RaisePreNodeValueEvent<NodeTimeInfo>(VfsEventKey.SetTimeInfoStarting, e);
        }

        private void OnSetTimeInfoExecuting(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, NodeTimeInfo>> e)
        {
            RaisePostNodeValueEvent<NodeTimeInfo>(VfsEventKey.SetTimeInfoExecuting, e);
        }

        private void OnSetTimeInfoCompleted(object sender, VfsPostEventArgs<IFileSystemNode> e)
        {
            RaisePostNodeEvent(VfsEventKey.SetTimeInfoCompleted, e);
        }

        private void OnGetLengthStarting(object sender, VfsPreEventArgs<IFileSystemNode> e)
        {
            RaisePreNodeEvent(VfsEventKey.GetLengthStarting, e);
        }

        private void OnGetLengthExecuting(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, long>> e)
        {
            // The length is passed unchanged alongside the translated node.
            RaisePostNodeValueEvent<long>(VfsEventKey.GetLengthExecuting, e);
        }

        private void OnGetLengthCompleted(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, long>> e)
        {
            RaisePostNodeValueEvent<long>(VfsEventKey.GetLengthCompleted, e);
        }

        private void OnGetAttributesStarting(object sender, VfsPreEventArgs<IFileSystemNode> e)
        {
            RaisePreNodeEvent(VfsEventKey.GetAttributesStarting, e);
        }

        private void OnGetAttributesExecuting(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, NodeAttributes>> e)
        {
            RaisePostNodeValueEvent<NodeAttributes>(VfsEventKey.GetAttributesExecuting, e);
        }

        private void OnGetAttributesCompleted(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, NodeAttributes>> e)
        {
            RaisePostNodeValueEvent<NodeAttributes>(VfsEventKey.GetAttributesCompleted, e);
        }

        private void OnGetTimeInfoStarting(object sender, VfsPreEventArgs<IFileSystemNode> e)
        {
            RaisePreNodeEvent(VfsEventKey.GetTimeInfoStarting, e);
        }

        private void OnGetTimeInfoExecuting(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, NodeTimeInfo>> e)
        {
            RaisePostNodeValueEvent<NodeTimeInfo>(VfsEventKey.GetTimeInfoExecuting, e);
        }

        private void OnGetTimeInfoCompleted(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, NodeTimeInfo>> e)
        {
            RaisePostNodeValueEvent<NodeTimeInfo>(VfsEventKey.GetTimeInfoCompleted, e);
        }

        private void OnGetChildrenStarting(object sender, VfsPreEventArgs<IFileSystemNode> e)
        {
            RaisePreNodeEvent(VfsEventKey.GetChildrenStarting, e);
        }

        private void OnGetChildrenExecuting(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, NodeType, IEnumerable<IFileSystemNode>>> e)
        {
            RaisePostChildrenEvent(VfsEventKey.GetChildrenExecuting, e);
        }

        private void RaisePostChildrenEvent(object key, VfsPostEventArgs<Tuple<IFileSystemNode, NodeType, IEnumerable<IFileSystemNode>>> e)
        {
            var lazyArgs = new Lazy<VfsPostEventArgs<Tuple<IFileSystemNode, NodeType, IEnumerable<IFileSystemNode>>>>(() =>
            {
                var node = e.Value.Item1;
                var aliasNode = ToAliasNode(node);
                // Children are collected into an array when the args are built, so every
                // subscriber sees the same translated instances; a null list stays null.
                IEnumerable<IFileSystemNode> children = e.Value.Item3 == null ? null : e.Value.Item3.Select(ToAliasNode).ToArray();
                return new VfsPostEventArgs<Tuple<IFileSystemNode, NodeType, IEnumerable<IFileSystemNode>>>(Tuple.Create(aliasNode, e.Value.Item2, children));
            });
            RaiseEvent(key, lazyArgs, PropagateValue(e, lazyArgs));
        }

        private void OnGetChildrenCompleted(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, NodeType, IEnumerable<IFileSystemNode>>> e)
        {
            RaisePostChildrenEvent(VfsEventKey.GetChildrenCompleted, e);
        }

        private void OnGetContentStarting(object sender, VfsPreEventArgs<Tuple<IFileSystemNode, NodeContentParameters>> e)
        {
            RaisePreNodeValueEvent<NodeContentParameters>(VfsEventKey.GetContentStarting, e);
        }

        private void OnGetContentExecuting(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, NodeContentParameters, NodeContent>> e)
        {
            // The parameters and the content both pass through unchanged.
            RaisePostNodeValuesEvent<NodeContentParameters, NodeContent>(VfsEventKey.GetContentExecuting, e);
        }

        private void OnGetContentCompleted(object sender, VfsPostEventArgs<Tuple<IFileSystemNode, NodeContentParameters, NodeContent>> e)
        {
            RaisePostNodeValuesEvent<NodeContentParameters, NodeContent>(VfsEventKey.GetContentCompleted, e);
        }

        private static bool IsDetached(IFileSystemNode node)
        {
            // Nodes whose provider carries this fixed name count as detached, and WrapResult
            // leaves them untranslated.
            return node.Provider.Name == "!!DETACHED!!";
        }

        private void OnNotification(object sender, VfsPreEventArgs<object> e)
        {
            // The notification args are forwarded as the same instance, and no copy-back step is
            // given.
            RaiseEvent(VfsEventKey.Notification, new Lazy<VfsPreEventArgs<object>>(() => e));
        }

        #endregion

        #region Subscriptions

        private void SubscribeNotification()
        {
            // Hooks the handler onto the wrapped provider through InnerProvider, so it also throws
            // after disposal.
            InnerProvider.Notification += OnNotification;
        }

        private void UnsubscribeNotification()
        {
            // Removal uses a method group; the new delegate still matches the attached one because
            // delegate equality compares target and method.
            InnerProvider.Notification -= OnNotification;
        }

        /// <summary>
        /// Each pair below follows the same pattern. Each pair must name the same handler as the
        /// HandlerFactories entry for its key, or DisposeHandlers would try to remove a delegate
        /// that was never attached.
        /// </summary>
        private void SubscribeGetRootExecuting()
        {
            InnerProvider.GetRootExecuting += OnGetRootExecuting;
        }

        private void UnsubscribeGetRootExecuting()
        {
            InnerProvider.GetRootExecuting -= OnGetRootExecuting;
        }

        private void SubscribeGetRootCompleted()
        {
            // Lets OnGetRootCompleted swap the inner root for the alias root before subscribers
            // see it.
            InnerProvider.GetRootCompleted += OnGetRootCompleted;
        }

        private void UnsubscribeGetRootCompleted()
        {
            InnerProvider.GetRootCompleted -= OnGetRootCompleted;
        }

        private void SubscribeGetNodesStarting()
        {
            // Lets OnGetNodesStarting offer the requested paths in alias form and carry a
            // cancellation back.
            InnerProvider.GetNodesStarting += OnGetNodesStarting;
        }

        private void UnsubscribeGetNodesStarting()
        {
            InnerProvider.GetNodesStarting -= OnGetNodesStarting;
        }

        private void SubscribeGetNodesExecuting()
        {
            InnerProvider.GetNodesExecuting += OnGetNodesExecuting;
        }

        private void UnsubscribeGetNodesExecuting()
        {
            InnerProvider.GetNodesExecuting -= OnGetNodesExecuting;
        }

        private void SubscribeGetNodesCompleted()
        {
            InnerProvider.GetNodesCompleted += OnGetNodesCompleted;
        }

        private void UnsubscribeGetNodesCompleted()
        {
            InnerProvider.GetNodesCompleted -= OnGetNodesCompleted;
        }

        private void SubscribeGetNodeStarting()
        {
            InnerProvider.GetNodeStarting += OnGetNodeStarting;
        }

        private void UnsubscribeGetNodeStarting()
        {
            InnerProvider.GetNodeStarting -= OnGetNodeStarting;
        }

        private void SubscribeGetNodeExecuting()
        {
            InnerProvider.GetNodeExecuting += OnGetNodeExecuting;
        }

        private void UnsubscribeGetNodeExecuting()
        {
            InnerProvider.GetNodeExecuting -= OnGetNodeExecuting;
        }

        private void SubscribeGetNodeCompleted()
        {
            InnerProvider.GetNodeCompleted += OnGetNodeCompleted;
        }

        private void UnsubscribeGetNodeCompleted()
        {
            InnerProvider.GetNodeCompleted -= OnGetNodeCompleted;
        }

        private void SubscribeExistsStarting()
        {
            InnerProvider.ExistsStarting += OnExistsStarting;
        }

        private void UnsubscribeExistsStarting()
        {
            InnerProvider.ExistsStarting -= OnExistsStarting;
        }

        private void SubscribeExistsExecuting()
        {
            InnerProvider.ExistsExecuting += OnExistsExecuting;
        }

        private void UnsubscribeExistsExecuting()
        {
            InnerProvider.ExistsExecuting -= OnExistsExecuting;
        }

        private void SubscribeExistsCompleted()
        {
            InnerProvider.ExistsCompleted += OnExistsCompleted;
        }

        private void UnsubscribeExistsCompleted()
        {
            InnerProvider.ExistsCompleted -= OnExistsCompleted;
        }

        private void SubscribeDeleteStarting()
        {
            // Lets OnDeleteStarting offer the node in alias form so that a cancellation can stop
            // the wrapped delete.
            InnerProvider.DeleteStarting += OnDeleteStarting;
        }

        private void UnsubscribeDeleteStarting()
        {
            InnerProvider.DeleteStarting -= OnDeleteStarting;
        }

        private void SubscribeDeleteExecuting()
        {
            InnerProvider.DeleteExecuting += OnDeleteExecuting;
        }

        private void UnsubscribeDeleteExecuting()
        {
            InnerProvider.DeleteExecuting -= OnDeleteExecuting;
        }

        private void SubscribeDeleteCompleted()
        {
            InnerProvider.DeleteCompleted += OnDeleteCompleted;
        }

        private void UnsubscribeDeleteCompleted()
        {
            InnerProvider.DeleteCompleted -= OnDeleteCompleted;
        }

        private void SubscribeRenameStarting()
        {
            InnerProvider.RenameStarting += OnRenameStarting;
        }

        private void UnsubscribeRenameStarting()
        {
            InnerProvider.RenameStarting -= OnRenameStarting;
        }

        private void SubscribeRenameExecuting()
        {
            InnerProvider.RenameExecuting += OnRenameExecuting;
        }

        private void UnsubscribeRenameExecuting()
        {
            InnerProvider.RenameExecuting -= OnRenameExecuting;
        }

        private void SubscribeRenameCompleted()
        {
            InnerProvider.RenameCompleted += OnRenameCompleted;
        }

        private void UnsubscribeRenameCompleted()
        {
            InnerProvider.RenameCompleted -= OnRenameCompleted;
        }

        private void SubscribeGetPathStarting()
        {
            InnerProvider.GetPathStarting += OnGetPathStarting;
        }

        private void UnsubscribeGetPathStarting()
        {
            InnerProvider.GetPathStarting -= OnGetPathStarting;
        }

        private void SubscribeGetPathExecuting()
        {
            InnerProvider.GetPathExecuting += OnGetPathExecuting;
        }

        private void UnsubscribeGetPathExecuting()
        {
            InnerProvider.GetPathExecuting -= OnGetPathExecuting;
        }

        private void SubscribeGetPathCompleted()
        {
            InnerProvider.GetPathCompleted += OnGetPathCompleted;
        }

        private void UnsubscribeGetPathCompleted()
        {
            InnerProvider.GetPathCompleted -= OnGetPathCompleted;
        }

        private void SubscribeCopyStarting()
        {
            InnerProvider.CopyStarting += OnCopyStarting;
        }

        private void UnsubscribeCopyStarting()
        {
            InnerProvider.CopyStarting -= OnCopyStarting;
        }

        private void SubscribeCopyExecuting()
        {
            // Lets OnCopyExecuting translate the path and both nodes of the copy.
            InnerProvider.CopyExecuting += OnCopyExecuting;
        }

        private void UnsubscribeCopyExecuting()
        {
            InnerProvider.CopyExecuting -= OnCopyExecuting;
        }

        private void SubscribeCopyCompleted()
        {
            InnerProvider.CopyCompleted += OnCopyCompleted;
        }

        private void UnsubscribeCopyCompleted()
        {
            InnerProvider.CopyCompleted -= OnCopyCompleted;
        }

        private void SubscribeMoveStarting()
        {
            InnerProvider.MoveStarting += OnMoveStarting;
        }

        private void UnsubscribeMoveStarting()
        {
            InnerProvider.MoveStarting -= OnMoveStarting;
        }

        private void SubscribeMoveExecuting()
        {
            InnerProvider.MoveExecuting += OnMoveExecuting;
        }

        private void UnsubscribeMoveExecuting()
        {
            InnerProvider.MoveExecuting -= OnMoveExecuting;
        }

        private void SubscribeMoveCompleted()
        {
            InnerProvider.MoveCompleted += OnMoveCompleted;
        }

        private void UnsubscribeMoveCompleted()
        {
            InnerProvider.MoveCompleted -= OnMoveCompleted;
        }

        private void SubscribeCreateStarting()
        {
            InnerProvider.CreateStarting += OnCreateStarting;
        }

        private void UnsubscribeCreateStarting()
        {
            InnerProvider.CreateStarting -= OnCreateStarting;
        }

        private void SubscribeCreateExecuting()
        {
            InnerProvider.CreateExecuting += OnCreateExecuting;
        }

        private void UnsubscribeCreateExecuting()
        {
            InnerProvider.CreateExecuting -= OnCreateExecuting;
        }

        private void SubscribeCreateCompleted()
        {
            InnerProvider.CreateCompleted += OnCreateCompleted;
        }

        private void UnsubscribeCreateCompleted()
        {
            InnerProvider.CreateCompleted -= OnCreateCompleted;
        }

        private void SubscribeSaveContentStarting()
        {
            // Lets OnSaveContentStarting offer the translated node with its unchanged content.
            InnerProvider.SaveContentStarting += OnSaveContentStarting;
        }

        private void UnsubscribeSaveContentStarting()
        {
            InnerProvider.SaveContentStarting -= OnSaveContentStarting;
        }

        private void SubscribeSaveContentExecuting()
        {
            InnerProvider.SaveContentExecuting += OnSaveContentExecuting;
        }

        private void UnsubscribeSaveContentExecuting()
        {
            InnerProvider.SaveContentExecuting -= OnSaveContentExecuting;
        }

        private void SubscribeSaveContentCompleted()
        {
            InnerProvider.SaveContentCompleted += OnSaveContentCompleted;
        }

        private void UnsubscribeSaveContentCompleted()
        {
            InnerProvider.SaveContentCompleted -= OnSaveContentCompleted;
        }

        private void SubscribeSetAttributesStarting()
        {
            InnerProvider.SetAttributesStarting += OnSetAttributesStarting;
        }

        private void UnsubscribeSetAttributesStarting()
        {
            InnerProvider.SetAttributesStarting -= OnSetAttributesStarting;
        }

        private void SubscribeSetAttributesExecuting()
        {
            InnerProvider.SetAttributesExecuting += OnSetAttributesExecuting;
        }

        private void UnsubscribeSetAttributesExecuting()
        {
            InnerProvider.SetAttributesExecuting -= OnSetAttributesExecuting;
        }

        private void SubscribeSetAttributesCompleted()
        {
            InnerProvider.SetAttributesCompleted += OnSetAttributesCompleted;
        }

        private void UnsubscribeSetAttributesCompleted()
        {
            InnerProvider.SetAttributesCompleted -= OnSetAttributesCompleted;
        }

        private void SubscribeGetTagStarting()
        {
            InnerProvider.GetTagStarting += OnGetTagStarting;
        }

        private void UnsubscribeGetTagStarting()
        {
            InnerProvider.GetTagStarting -= OnGetTagStarting;
        }

        private void SubscribeGetTagExecuting()
        {
            InnerProvider.GetTagExecuting += OnGetTagExecuting;
        }

        private void UnsubscribeGetTagExecuting()
        {
            InnerProvider.GetTagExecuting -= OnGetTagExecuting;
        }

        private void SubscribeGetTagCompleted()
        {
            InnerProvider.GetTagCompleted += OnGetTagCompleted;
        }

        private void UnsubscribeGetTagCompleted()
        {
            InnerProvider.GetTagCompleted -= OnGetTagCompleted;
        }

        private void SubscribeSetTagStarting()
        {
            InnerProvider.SetTagStarting += OnSetTagStarting;
        }

        private void UnsubscribeSetTagStarting()
        {
            InnerProvider.SetTagStarting -= OnSetTagStarting;
        }

        private void SubscribeSetTagExecuting()
        {
            InnerProvider.SetTagExecuting += OnSetTagExecuting;
        }

        private void UnsubscribeSetTagExecuting()
        {
            InnerProvider.SetTagExecuting -= OnSetTagExecuting;
        }

        private void SubscribeSetTagCompleted()
        {
            InnerProvider.SetTagCompleted += OnSetTagCompleted;
        }

        private void UnsubscribeSetTagCompleted()
        {
            InnerProvider.SetTagCompleted -= OnSetTagCompleted;
        }

        private void SubscribeSetTimeInfoStarting()
        {
            InnerProvider.SetTimeInfoStarting += OnSetTimeInfoStarting;
        }

        private void UnsubscribeSetTimeInfoStarting()
        {
            InnerProvider.SetTimeInfoStarting -= OnSetTimeInfoStarting;
        }

        private void SubscribeSetTimeInfoExecuting()
        {
            InnerProvider.SetTimeInfoExecuting += OnSetTimeInfoExecuting;
        }

        private void UnsubscribeSetTimeInfoExecuting()
        {
            InnerProvider.SetTimeInfoExecuting -= OnSetTimeInfoExecuting;
        }

        private void SubscribeSetTimeInfoCompleted()
        {
            InnerProvider.SetTimeInfoCompleted += OnSetTimeInfoCompleted;
        }

        private void UnsubscribeSetTimeInfoCompleted()
        {
            InnerProvider.SetTimeInfoCompleted -= OnSetTimeInfoCompleted;
        }

        private void SubscribeGetLengthStarting()
        {
            InnerProvider.GetLengthStarting += OnGetLengthStarting;
        }

        private void UnsubscribeGetLengthStarting()
        {
            InnerProvider.GetLengthStarting -= OnGetLengthStarting;
        }

        private void SubscribeGetLengthExecuting()
        {
            InnerProvider.GetLengthExecuting += OnGetLengthExecuting;
        }

        private void UnsubscribeGetLengthExecuting()
        {
            InnerProvider.GetLengthExecuting -= OnGetLengthExecuting;
        }

        private void SubscribeGetLengthCompleted()
        {
            InnerProvider.GetLengthCompleted += OnGetLengthCompleted;
        }

        private void UnsubscribeGetLengthCompleted()
        {
            InnerProvider.GetLengthCompleted -= OnGetLengthCompleted;
        }

        private void SubscribeGetAttributesStarting()
        {
            InnerProvider.GetAttributesStarting += OnGetAttributesStarting;
        }

        private void UnsubscribeGetAttributesStarting()
        {
            InnerProvider.GetAttributesStarting -= OnGetAttributesStarting;
        }

        private void SubscribeGetAttributesExecuting()
        {
            InnerProvider.GetAttributesExecuting += OnGetAttributesExecuting;
        }

        private void UnsubscribeGetAttributesExecuting()
        {
            InnerProvider.GetAttributesExecuting -= OnGetAttributesExecuting;
        }

        private void SubscribeGetAttributesCompleted()
        {
            InnerProvider.GetAttributesCompleted += OnGetAttributesCompleted;
        }

        private void UnsubscribeGetAttributesCompleted()
        {
            InnerProvider.GetAttributesCompleted -= OnGetAttributesCompleted;
        }

        private void SubscribeGetTimeInfoStarting()
        {
            InnerProvider.GetTimeInfoStarting += OnGetTimeInfoStarting;
        }

        private void UnsubscribeGetTimeInfoStarting()
        {
            InnerProvider.GetTimeInfoStarting -= OnGetTimeInfoStarting;
        }

        private void SubscribeGetTimeInfoExecuting()
        {
            InnerProvider.GetTimeInfoExecuting += OnGetTimeInfoExecuting;
        }

        private void UnsubscribeGetTimeInfoExecuting()
        {
            InnerProvider.GetTimeInfoExecuting -= OnGetTimeInfoExecuting;
        }

        private void SubscribeGetTimeInfoCompleted()
        {
            InnerProvider.GetTimeInfoCompleted += OnGetTimeInfoCompleted;
        }

        private void UnsubscribeGetTimeInfoCompleted()
        {
            InnerProvider.GetTimeInfoCompleted -= OnGetTimeInfoCompleted;
        }

        private void SubscribeGetChildrenStarting()
        {
            InnerProvider.GetChildrenStarting += OnGetChildrenStarting;
        }

        private void UnsubscribeGetChildrenStarting()
        {
            InnerProvider.GetChildrenStarting -= OnGetChildrenStarting;
        }

        private void SubscribeGetChildrenExecuting()
        {
            // Lets OnGetChildrenExecuting translate the parent and collect the translated children
            // into an array.
            InnerProvider.GetChildrenExecuting += OnGetChildrenExecuting;
        }

        private void UnsubscribeGetChildrenExecuting()
        {
            InnerProvider.GetChildrenExecuting -= OnGetChildrenExecuting;
        }

        private void SubscribeGetChildrenCompleted()
        {
            InnerProvider.GetChildrenCompleted += OnGetChildrenCompleted;
        }

        private void UnsubscribeGetChildrenCompleted()
        {
            InnerProvider.GetChildrenCompleted -= OnGetChildrenCompleted;
        }

        private void SubscribeGetContentStarting()
        {
            InnerProvider.GetContentStarting += OnGetContentStarting;
        }

        private void UnsubscribeGetContentStarting()
        {
            InnerProvider.GetContentStarting -= OnGetContentStarting;
        }

        private void SubscribeGetContentExecuting()
        {
            InnerProvider.GetContentExecuting += OnGetContentExecuting;
        }

        private void UnsubscribeGetContentExecuting()
        {
            InnerProvider.GetContentExecuting -= OnGetContentExecuting;
        }

        private void SubscribeGetContentCompleted()
        {
            // Completes the hook set; the handler named here is the one the GetContentCompleted
            // entry of HandlerFactories rebuilds during disposal.
            InnerProvider.GetContentCompleted += OnGetContentCompleted;
        }

        private void UnsubscribeGetContentCompleted()
        {
            // Detaches the handler that the matching Subscribe method attached.
            InnerProvider.GetContentCompleted -= OnGetContentCompleted;
        }

        #endregion
    }
}
