using System;
using System.Collections.Generic;
using StringHelper = Rebex.StringUtil;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Base class for providers that expose a part of another virtual file system provider
    /// under an alias path. Paths and nodes are translated between the original and the alias form.
    /// </summary>
    internal abstract class VfsAliasPathProviderBase : IVfsProvider, IVfsOperations, IVfsPropertyProvider, IVfsNodeFactory, IDisposable, IVfsNodeLookup, IContextProvider, IProviderWrapper
    {
        /// <summary>
        /// Maps each event key to a factory that, given an instance, creates a delegate bound to
        /// that instance's private forwarding handler for the key. UnsubscribeAll uses it to
        /// rebuild the delegates that were attached to the inner provider; .NET delegates for the
        /// same method and the same target compare equal, so a freshly built delegate can remove
        /// the one added earlier. Any key that ends up in the event registry must be present here,
        /// or the dictionary lookup in CreateInnerHandler throws KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<object, Selector<VfsAliasPathProviderBase, Delegate>> handlerFactories = new Dictionary<object, Selector<VfsAliasPathProviderBase, Delegate>>
        {
            { EventKeys.Notifying, p => new EventHandler<StartingEventArgs<object>>(p.OnNotifying) },
            { EventKeys.GetRootDirectoryCompleting, p => new EventHandler<CompletedEventArgs<IVfsDirectory>>(p.OnGetRootDirectoryCompleting) },
            { EventKeys.GetRootDirectoryCompleted, p => new EventHandler<CompletedEventArgs<IVfsDirectory>>(p.OnGetRootDirectoryCompleted) },
            { EventKeys.GetNodesStarting, p => new EventHandler<StartingEventArgs<IEnumerable<VfsPath>>>(p.OnGetNodesStarting) },
            { EventKeys.GetNodesCompleting, p => new EventHandler<CompletedEventArgs<Pair<IEnumerable<VfsPath>, IEnumerable<IVfsNode>>>>(p.OnGetNodesCompleting) },
            { EventKeys.GetNodesCompleted, p => new EventHandler<CompletedEventArgs<Pair<IEnumerable<VfsPath>, IEnumerable<IVfsNode>>>>(p.OnGetNodesCompleted) },
            { EventKeys.GetNodeStarting, p => new EventHandler<StartingEventArgs<VfsPath>>(p.OnGetNodeStarting) },
            { EventKeys.GetNodeCompleting, p => new EventHandler<CompletedEventArgs<Pair<VfsPath, IVfsNode>>>(p.OnGetNodeCompleting) },
            { EventKeys.GetNodeCompleted, p => new EventHandler<CompletedEventArgs<Pair<VfsPath, IVfsNode>>>(p.OnGetNodeCompleted) },
            { EventKeys.ExistsStarting, p => new EventHandler<StartingEventArgs<IVfsNode>>(p.OnExistsStarting) },
            { EventKeys.ExistsCompleting, p => new EventHandler<CompletedEventArgs<Pair<IVfsNode, bool>>>(p.OnExistsCompleting) },
            { EventKeys.ExistsCompleted, p => new EventHandler<CompletedEventArgs<Pair<IVfsNode, bool>>>(p.OnExistsCompleted) },
            { EventKeys.CreateStarting, p => new EventHandler<StartingEventArgs<IVfsNode>>(p.OnCreateStarting) },
            { EventKeys.CreateCompleting, p => new EventHandler<CompletedEventArgs<IVfsNode>>(p.OnCreateCompleting) },
            { EventKeys.CreateCompleted, p => new EventHandler<CompletedEventArgs<IVfsNode>>(p.OnCreateCompleted) },
            { EventKeys.RenameStarting, p => new EventHandler<StartingEventArgs<Pair<string, IVfsNode>>>(p.OnRenameStarting) },
            { EventKeys.RenameCompleting, p => new EventHandler<CompletedEventArgs<Pair<string, IVfsNode>>>(p.OnRenameCompleting) },
            { EventKeys.RenameCompleted, p => new EventHandler<CompletedEventArgs<Pair<IVfsNode, IVfsNode>>>(p.OnRenameCompleted) },
            { EventKeys.GetPathStarting, p => new EventHandler<StartingEventArgs<IVfsNode>>(p.OnGetPathStarting) },
            { EventKeys.GetPathCompleting, p => new EventHandler<CompletedEventArgs<Pair<IVfsNode, VfsPath>>>(p.OnGetPathCompleting) },
            { EventKeys.GetPathCompleted, p => new EventHandler<CompletedEventArgs<Pair<IVfsNode, VfsPath>>>(p.OnGetPathCompleted) },
            { EventKeys.CopyStarting, p => new EventHandler<StartingEventArgs<Pair<IVfsNode, IVfsNode>>>(p.OnCopyStarting) },
            { EventKeys.CopyCompleting, p => new EventHandler<CompletedEventArgs<Triple<VfsPath, IVfsNode, IVfsNode>>>(p.OnCopyCompleting) },
            { EventKeys.CopyCompleted, p => new EventHandler<CompletedEventArgs<Pair<IVfsNode, IVfsNode>>>(p.OnCopyCompleted) },
            { EventKeys.MoveStarting, p => new EventHandler<StartingEventArgs<Pair<IVfsNode, IVfsNode>>>(p.OnMoveStarting) },
            { EventKeys.MoveCompleting, p => new EventHandler<CompletedEventArgs<Pair<IVfsNode, IVfsNode>>>(p.OnMoveCompleting) },
            { EventKeys.MoveCompleted, p => new EventHandler<CompletedEventArgs<Pair<IVfsNode, IVfsNode>>>(p.OnMoveCompleted) },
            { EventKeys.DeleteStarting, p => new EventHandler<StartingEventArgs<IVfsNode>>(p.OnDeleteStarting) },
            { EventKeys.DeleteCompleting, p => new EventHandler<CompletedEventArgs<IVfsNode>>(p.OnDeleteCompleting) },
            { EventKeys.DeleteCompleted, p => new EventHandler<CompletedEventArgs<IVfsNode>>(p.OnDeleteCompleted) },
            { EventKeys.SaveContentStarting, p => new EventHandler<StartingEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeContent>>>(p.OnSaveContentStarting) },
            { EventKeys.SaveContentCompleting, p => new EventHandler<CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeContent>>>(p.OnSaveContentCompleting) },
            { EventKeys.SaveContentCompleted, p => new EventHandler<CompletedEventArgs<IVfsNode>>(p.OnSaveContentCompleted) },
            { EventKeys.SetAttributesStarting, p => new EventHandler<StartingEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeAttributes>>>(p.OnSetAttributesStarting) },
            { EventKeys.SetAttributesCompleting, p => new EventHandler<CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeAttributes>>>(p.OnSetAttributesCompleting) },
            { EventKeys.SetAttributesCompleted, p => new EventHandler<CompletedEventArgs<IVfsNode>>(p.OnSetAttributesCompleted) },
            { EventKeys.SetTimeInfoStarting, p => new EventHandler<StartingEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeTimeInfo>>>(p.OnSetTimeInfoStarting) },
            { EventKeys.SetTimeInfoCompleting, p => new EventHandler<CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeTimeInfo>>>(p.OnSetTimeInfoCompleting) },
            { EventKeys.SetTimeInfoCompleted, p => new EventHandler<CompletedEventArgs<IVfsNode>>(p.OnSetTimeInfoCompleted) },
            { EventKeys.GetLengthStarting, p => new EventHandler<StartingEventArgs<IVfsNode>>(p.OnGetLengthStarting) },
            { EventKeys.GetLengthCompleting, p => new EventHandler<CompletedEventArgs<Pair<IVfsNode, long>>>(p.OnGetLengthCompleting) },
            { EventKeys.GetLengthCompleted, p => new EventHandler<CompletedEventArgs<Pair<IVfsNode, long>>>(p.OnGetLengthCompleted) },
            { EventKeys.GetAttributesStarting, p => new EventHandler<StartingEventArgs<IVfsNode>>(p.OnGetAttributesStarting) },
            { EventKeys.GetAttributesCompleting, p => new EventHandler<CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeAttributes>>>(p.OnGetAttributesCompleting) },
            { EventKeys.GetAttributesCompleted, p => new EventHandler<CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeAttributes>>>(p.OnGetAttributesCompleted) },
            { EventKeys.GetTimeInfoStarting, p => new EventHandler<StartingEventArgs<IVfsNode>>(p.OnGetTimeInfoStarting) },
            { EventKeys.GetTimeInfoCompleting, p => new EventHandler<CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeTimeInfo>>>(p.OnGetTimeInfoCompleting) },
            { EventKeys.GetTimeInfoCompleted, p => new EventHandler<CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeTimeInfo>>>(p.OnGetTimeInfoCompleted) },
            { EventKeys.GetChildrenStarting, p => new EventHandler<StartingEventArgs<IVfsNode>>(p.OnGetChildrenStarting) },
            { EventKeys.GetChildrenCompleting, p => new EventHandler<CompletedEventArgs<Triple<IVfsNode, Rebex.IO.FileSystem.NodeType, IEnumerable<IVfsNode>>>>(p.OnGetChildrenCompleting) },
            { EventKeys.GetChildrenCompleted, p => new EventHandler<CompletedEventArgs<Triple<IVfsNode, Rebex.IO.FileSystem.NodeType, IEnumerable<IVfsNode>>>>(p.OnGetChildrenCompleted) },
            { EventKeys.GetContentStarting, p => new EventHandler<StartingEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeContentParameters>>>(p.OnGetContentStarting) },
            { EventKeys.GetContentCompleting, p => new EventHandler<CompletedEventArgs<Triple<IVfsNode, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>(p.OnGetContentCompleting) },
            { EventKeys.GetContentCompleted, p => new EventHandler<CompletedEventArgs<Triple<IVfsNode, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>(p.OnGetContentCompleted) },
            { EventKeys.GetPropertyStarting, p => new EventHandler<StartingEventArgs<Pair<IVfsNode, string>>>(p.OnGetPropertyStarting) },
            { EventKeys.GetPropertyCompleting, p => new EventHandler<CompletedEventArgs<Triple<IVfsNode, string, object>>>(p.OnGetPropertyCompleting) },
            { EventKeys.GetPropertyCompleted, p => new EventHandler<CompletedEventArgs<Triple<IVfsNode, string, object>>>(p.OnGetPropertyCompleted) },
            { EventKeys.SetPropertyStarting, p => new EventHandler<StartingEventArgs<Triple<IVfsNode, string, object>>>(p.OnSetPropertyStarting) },
            { EventKeys.SetPropertyCompleting, p => new EventHandler<CompletedEventArgs<Triple<IVfsNode, string, object>>>(p.OnSetPropertyCompleting) },
            { EventKeys.SetPropertyCompleted, p => new EventHandler<CompletedEventArgs<Pair<IVfsNode, string>>>(p.OnSetPropertyCompleted) },
        };

        /// <summary>
        /// Holds the handlers subscribed to this wrapper's events, keyed by EventKeys values.
        /// RaiseEvent looks up the handler for a key here, and UnsubscribeAll enumerates its
        /// entries to learn which inner events were hooked.
        /// </summary>
        private readonly EventHandlerRegistry eventRegistry;
        /// <summary>
        /// Thread-local count of nested Execute calls, starting at zero through its initializer.
        /// RaiseEvent relays inner events only while the count is above zero, so inner events not
        /// caused by a call through this wrapper are not passed on to subscribers.
        /// </summary>
        private readonly ThreadLocalValue<int> callDepth;
        /// <summary>
        /// Pairs the original path inside the inner provider with the alias path exposed here; the
        /// translation helpers read it through the PathMapping property, and AliasProtocol comes
        /// from its alias path.
        /// </summary>
        private readonly VfsPathMapping pathMapping;
        /// <summary>
        /// Inner root captured once in the constructor. GetRootDirectory and
        /// OnGetRootDirectoryCompleted compare by reference against this exact instance to decide
        /// when to substitute the alias root.
        /// </summary>
        private readonly IVfsDirectory originalRoot;
        /// <summary>
        /// Provider that does the real work. It is cast to IVfsNodeLookup, IVfsOperations,
        /// IVfsNodeFactory or IVfsPropertyProvider at each call, so it must implement whichever
        /// interface a forwarded operation casts to, or the explicit cast throws
        /// InvalidCastException.
        /// </summary>
        private readonly IVfsProvider innerProvider;
        /// <summary>
        /// Directory shown as the root of the alias, wrapping the original root; created once, so
        /// the base GetAliasRoot hands out the same instance every time.
        /// </summary>
        private readonly IVfsDirectory aliasRoot;
        /// <summary>
        /// The inner provider viewed as IContextProvider, or null when it does not implement that
        /// interface; the context methods forward to it only when it is non-null.
        /// </summary>
        private readonly IContextProvider contextProvider;
        /// <summary>
        /// Set by Dispose after cleanup has run; CheckDisposed throws once it is true, and Dispose
        /// returns early on any later call.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Creates a node that represents the given node under the given alias path.
        /// </summary>
        protected abstract IVfsNode CreateAliasNode(IVfsNode node, VfsPath aliasPath);

        /// <summary>
        /// Both arguments are required. The inner root is fetched right away through
        /// IVfsNodeLookup, so the inner provider must support that interface already at
        /// construction time. The alias root is built from the parameter mapping rather than the
        /// PathMapping property, so an override of that property does not rename the alias root.
        /// </summary>
        protected VfsAliasPathProviderBase(IVfsProvider vfsProvider, VfsPathMapping pathMapping)
        {
            if (vfsProvider == null)
                throw new ArgumentNullException("vfsProvider");
            if (pathMapping == null)
                throw new ArgumentNullException("pathMapping");

            innerProvider = vfsProvider;
            this.pathMapping = pathMapping;
            // The as cast leaves contextProvider null for inner providers without context support;
            // the context methods then do nothing or return null instead of failing.
            contextProvider = innerProvider as IContextProvider;
            originalRoot = ((IVfsNodeLookup)vfsProvider).GetRootDirectory();
            // The alias root takes the alias path's Name and wraps the captured original root;
            // because it is built here once, later changes in the inner provider's root object do
            // not replace it.
            aliasRoot = new VfsAliasRootDirectory(originalRoot, pathMapping.AliasPath.Name, null, this);
            // The initializer makes the counter start at zero, so no event is relayed until the
            // thread has entered Execute.
            callDepth = new ThreadLocalValue<int>(() => 0);
            eventRegistry = new EventHandlerRegistry();
            disposed = false;
        }

        /// <summary>
        /// Virtual so derived classes can supply another mapping. ToAliasPath, ToOriginalPath,
        /// IsOriginalRoot, IsUnderOriginalPath, IsUnderAliasPath and AliasProtocol all read this
        /// property rather than the field, so an override changes how every path is translated.
        /// </summary>
        public virtual VfsPathMapping PathMapping
        {
            get
            {
                CheckDisposed();
                return pathMapping;
            }
        }

        /// <summary>
        /// The provider reports this alias protocol through Protocol too, so callers see the alias
        /// protocol rather than the inner provider's.
        /// </summary>
        public virtual string AliasProtocol
        {
            get
            {
                CheckDisposed();
                return PathMapping.AliasPath.Protocol;
            }
        }

        /// <summary>
        /// Returns the root captured at construction, not a fresh lookup; reference comparisons
        /// against this value decide where the alias root is put in its place.
        /// </summary>
        public virtual IVfsDirectory OriginalRoot
        {
            get
            {
                CheckDisposed();
                return originalRoot;
            }
        }

        /// <summary>
        /// Forwarded calls read the inner provider through this property, so after disposal any
        /// forwarded call that reaches it throws ObjectDisposedException here, even one that has no
        /// CheckDisposed call of its own.
        /// </summary>
        public virtual IVfsProvider InnerProvider
        {
            get
            {
                CheckDisposed();
                return innerProvider;
            }
        }

        /// <summary>
        /// The node parameter is typed object; anything that is not an IVfsNode becomes null before
        /// unwrapping. The alias node is unwrapped outside Execute, then the inner property
        /// provider is queried with the inner node; the returned value is passed back untranslated.
        /// </summary>
        public virtual T GetProperty<T>(object node, string name)
        {
            CheckDisposed();
            IVfsNode innerNode = AliasNodeHelper.Unwrap(node as IVfsNode);
            return Execute<T>(() => ((IVfsPropertyProvider)InnerProvider).GetProperty<T>(innerNode, name));
        }

        /// <summary>
        /// The setter has no result, so the callback is converted into a factory returning Unit to
        /// reuse Execute and its call-depth tracking; the Unit value is discarded.
        /// </summary>
        public virtual void SetProperty<T>(object node, string name, T value)
        {
            CheckDisposed();
            IVfsNode innerNode = AliasNodeHelper.Unwrap(node as IVfsNode);
            Callback setValue = () => ((IVfsPropertyProvider)InnerProvider).SetProperty<T>(innerNode, name, value);
            Execute<Unit>(CallbackExtensions.ToFactory(setValue));
        }

        /// <summary>
        /// The parent is turned into an inner directory only when its path lies under the alias
        /// path. The inner factory creates the node under that inner parent, and WrapCreatedNode
        /// then wraps it using the caller's parent, so the new node's alias path is the caller's
        /// parent path extended by the new name. The direct cast requires the wrapped result to
        /// still be an IVfsFile.
        /// </summary>
        public virtual IVfsFile CreateFileNode(string name, IVfsDirectory parent, NodeCreationOptions options)
        {
            CheckDisposed();
            return Execute<IVfsFile>(() =>
            {
                IVfsDirectory innerParent = ToInnerDirectory(parent);
                IVfsFile file = ((IVfsNodeFactory)InnerProvider).CreateFileNode(name, innerParent, options);
                file = (IVfsFile)WrapCreatedNode(file, parent);
                return file;
            });
        }

        /// <summary>
        /// Follows the same steps as CreateFileNode; the cast back to IVfsLink requires the node
        /// returned by WrapCreatedNode to implement that interface, or it throws
        /// InvalidCastException.
        /// </summary>
        public virtual IVfsLink CreateLinkNode(string name, IVfsDirectory parent, NodeCreationOptions options)
        {
            CheckDisposed();
            return Execute<IVfsLink>(() =>
            {
                IVfsDirectory innerParent = ToInnerDirectory(parent);
                IVfsLink link = ((IVfsNodeFactory)InnerProvider).CreateLinkNode(name, innerParent, options);
                link = (IVfsLink)WrapCreatedNode(link, parent);
                return link;
            });
        }

        /// <summary>
        /// Follows the same steps as CreateFileNode; a directory created under a parent outside the
        /// alias path is returned as the inner factory made it.
        /// </summary>
        public virtual IVfsDirectory CreateDirectoryNode(string name, IVfsDirectory parent, NodeCreationOptions options)
        {
            CheckDisposed();
            return Execute<IVfsDirectory>(() =>
            {
                IVfsDirectory innerParent = ToInnerDirectory(parent);
                IVfsDirectory directory = ((IVfsNodeFactory)InnerProvider).CreateDirectoryNode(name, innerParent, options);
                directory = (IVfsDirectory)WrapCreatedNode(directory, parent);
                return directory;
            });
        }

        /// <summary>
        /// Returns at once when already disposed, so repeated calls are harmless. SuppressFinalize
        /// runs before cleanup, and the flag is set only after Dispose(true) returns, so if cleanup
        /// throws the object is not marked disposed and a later call runs cleanup again.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
                return;

            GC.SuppressFinalize(this);
            Dispose(true);
            disposed = true;
        }

        /// <summary>
        /// Translation of the paths and wrapping of the nodes happen in GetNodesCore inside
        /// Execute; the sequence it returns is then copied into an array before it is handed to the
        /// caller.
        /// </summary>
        public virtual IEnumerable<IVfsNode> GetNodes(IEnumerable<VfsPath> paths)
        {
            CheckDisposed();
            return EnumerableHelper.ToArray(Execute<IEnumerable<IVfsNode>>(() =>
                GetNodesCore<IVfsNode>(paths, ((IVfsNodeLookup)InnerProvider).GetNodes)));
        }

        /// <summary>
        /// Uses the inner generic lookup, then casts each wrapped node back to TNode, because
        /// GetNodesCore yields IVfsNode. Unlike the non-generic overload this method is not
        /// virtual.
        /// </summary>
        public IEnumerable<TNode> GetNodes<TNode>(IEnumerable<VfsPath> paths) where TNode : class, IVfsNode
        {
            CheckDisposed();
            return EnumerableHelper.ToArray(EnumerableHelper.Cast<TNode>(Execute<IEnumerable<IVfsNode>>(() =>
                GetNodesCore<TNode>(paths, ((IVfsNodeLookup)InnerProvider).GetNodes<TNode>))));
        }

        /// <summary>
        /// GetNodeCore translates the path, runs the inner non-generic lookup and wraps the found
        /// node.
        /// </summary>
        public virtual IVfsNode GetNode(VfsPath path)
        {
            CheckDisposed();
            return Execute<IVfsNode>(() => GetNodeCore<IVfsNode>(path, ((IVfsNodeLookup)InnerProvider).GetNode));
        }

        /// <summary>
        /// The inner generic lookup is passed as a Selector returning IVfsNode through method-group
        /// conversion, allowed because TNode is a reference type; GetNodeCore casts the wrapped
        /// node with as, so the result is null when the wrapper is not a TNode.
        /// </summary>
        public TNode GetNode<TNode>(VfsPath path) where TNode : class, IVfsNode
        {
            CheckDisposed();
            return Execute<TNode>(() => GetNodeCore<TNode>(path, ((IVfsNodeLookup)InnerProvider).GetNode<TNode>));
        }

        /// <summary>
        /// The path is translated inside Execute; a path outside the alias path reaches the inner
        /// provider unchanged, and a null or empty one becomes VfsPath.Empty.
        /// </summary>
        public virtual bool Exists(VfsPath path)
        {
            CheckDisposed();
            return Execute<bool>(() =>
            {
                VfsPath originalPath = ToOriginalPath(path);
                return ((IVfsNodeLookup)InnerProvider).Exists(originalPath);
            });
        }

        /// <summary>
        /// Works on the unwrapped inner node; the answer is a plain bool, so nothing needs
        /// wrapping.
        /// </summary>
        public virtual bool Exists(IVfsNode node)
        {
            CheckDisposed();
            return Execute<bool>(() => ((IVfsNodeLookup)InnerProvider).Exists(AliasNodeHelper.Unwrap(node)));
        }

        /// <summary>
        /// Asks the inner provider for its root on each call and substitutes the alias root only
        /// when the inner provider returns the very instance captured at construction; any other
        /// root object is returned as is.
        /// </summary>
        public virtual IVfsDirectory GetRootDirectory()
        {
            CheckDisposed();
            return Execute<IVfsDirectory>(() =>
            {
                IVfsDirectory root = ((IVfsNodeLookup)InnerProvider).GetRootDirectory();
                // Both sides are cast to object, so this is a reference comparison that no
                // overloaded equality operator on the directory type can affect.
                if ((object)root == (object)OriginalRoot)
                    return GetAliasRoot();

                return root;
            });
        }

        /// <summary>
        /// Returns the alias protocol, so the wrapper identifies itself by the alias protocol and
        /// not by the inner provider's.
        /// </summary>
        public virtual string Protocol
        {
            get
            {
                CheckDisposed();
                return AliasProtocol;
            }
        }

        /// <summary>
        /// Capabilities are reported exactly as the inner provider states them; the alias layer
        /// adds or removes nothing.
        /// </summary>
        public virtual ProviderCapabilities Capabilities
        {
            get
            {
                CheckDisposed();
                return ((IVfsOperations)InnerProvider).Capabilities;
            }
        }

        /// <summary>
        /// The tag lives on the inner provider, so the wrapper and the inner provider share one
        /// value; setting it here changes what the inner provider reports.
        /// </summary>
        public virtual object Tag
        {
            get
            {
                CheckDisposed();
                return ((IVfsOperations)InnerProvider).Tag;
            }
            set
            {
                CheckDisposed();
                ((IVfsOperations)InnerProvider).Tag = value;
            }
        }

        /// <summary>
        /// The root check uses the node's path as the caller gave it and runs before anything is
        /// forwarded. Parent and node are both unwrapped, and the created node is wrapped by
        /// WrapNode when its inner path falls under the original path.
        /// </summary>
        public virtual IVfsNode CreateNode(IVfsNode parent, IVfsNode node)
        {
            CheckNotRoot(node.Path);
            return Execute<IVfsNode>(() => WrapNode(() =>
                ((IVfsOperations)InnerProvider).CreateNode(AliasNodeHelper.Unwrap(parent), AliasNodeHelper.Unwrap(node))));
        }

        /// <summary>
        /// Only the parent path is translated; the node itself is unwrapped. A root node is
        /// rejected before Execute starts, so no inner call or event happens for it.
        /// </summary>
        public virtual IVfsNode CreateNode(VfsPath parentPath, IVfsNode node)
        {
            CheckDisposed();
            CheckNotRoot(node.Path);
            return Execute<IVfsNode>(() =>
            {
                VfsPath originalParentPath = ToOriginalPath(parentPath);
                return WrapNode(() => ((IVfsOperations)InnerProvider).CreateNode(originalParentPath, AliasNodeHelper.Unwrap(node)));
            });
        }

        /// <summary>
        /// The root cannot be renamed. The node returned by the inner rename goes through WrapNode,
        /// so its alias path is derived from its new inner path, not from the old alias path.
        /// </summary>
        public virtual IVfsNode Rename(IVfsNode node, string newName)
        {
            CheckDisposed();
            CheckNotRoot(node.Path);
            return Execute<IVfsNode>(() => WrapNode(() =>
                ((IVfsOperations)InnerProvider).Rename(AliasNodeHelper.Unwrap(node), newName)));
        }

        /// <summary>
        /// The root check applies to the path in alias form before translation; the translated path
        /// and the new name go to the inner provider.
        /// </summary>
        public virtual IVfsNode Rename(VfsPath path, string newName)
        {
            CheckDisposed();
            CheckNotRoot(path);
            return Execute<IVfsNode>(() =>
            {
                VfsPath originalPath = ToOriginalPath(path);
                return WrapNode(() => ((IVfsOperations)InnerProvider).Rename(originalPath, newName));
            });
        }

        /// <summary>
        /// Only the source is checked against the root; the target may be any directory, including
        /// the root. The copy returned by the inner provider is wrapped when it lands under the
        /// original path.
        /// </summary>
        public virtual IVfsNode Copy(IVfsNode source, IVfsNode target)
        {
            CheckDisposed();
            CheckNotRoot(source.Path);
            return Execute<IVfsNode>(() => WrapNode(() =>
                ((IVfsOperations)InnerProvider).Copy(AliasNodeHelper.Unwrap(source), AliasNodeHelper.Unwrap(target))));
        }

        /// <summary>
        /// The target path is translated inside Execute; a target path outside the alias path is
        /// passed on unchanged.
        /// </summary>
        public virtual IVfsNode Copy(IVfsNode source, VfsPath targetPath)
        {
            CheckNotRoot(source.Path);
            return Execute<IVfsNode>(() =>
            {
                VfsPath originalTargetPath = ToOriginalPath(targetPath);
                return WrapNode(() => ((IVfsOperations)InnerProvider).Copy(AliasNodeHelper.Unwrap(source), originalTargetPath));
            });
        }

        /// <summary>
        /// The source path is translated inside Execute, while the target node is unwrapped to its
        /// inner form.
        /// </summary>
        public virtual IVfsNode Copy(VfsPath sourcePath, IVfsNode target)
        {
            CheckDisposed();
            CheckNotRoot(sourcePath);
            return Execute<IVfsNode>(() =>
            {
                VfsPath originalSourcePath = ToOriginalPath(sourcePath);
                return WrapNode(() => ((IVfsOperations)InnerProvider).Copy(originalSourcePath, AliasNodeHelper.Unwrap(target)));
            });
        }

        /// <summary>
        /// Only the source is checked against the root. Both nodes are unwrapped, and the moved
        /// node is wrapped according to its new inner path.
        /// </summary>
        public virtual IVfsNode Move(IVfsNode source, IVfsNode target)
        {
            CheckDisposed();
            CheckNotRoot(source.Path);
            return Execute<IVfsNode>(() => WrapNode(() =>
                ((IVfsOperations)InnerProvider).Move(AliasNodeHelper.Unwrap(source), AliasNodeHelper.Unwrap(target))));
        }

        /// <summary>
        /// Both paths are translated independently, so one may lie under the alias path and the
        /// other outside it; an outside path reaches the inner provider unchanged. A moved node
        /// that ends up outside the original path is returned unwrapped.
        /// </summary>
        public virtual IVfsNode Move(VfsPath sourcePath, VfsPath targetPath)
        {
            CheckDisposed();
            CheckNotRoot(sourcePath);
            return Execute<IVfsNode>(() =>
            {
                VfsPath originalSourcePath = ToOriginalPath(sourcePath);
                VfsPath originalTargetPath = ToOriginalPath(targetPath);
                return WrapNode(() => ((IVfsOperations)InnerProvider).Move(originalSourcePath, originalTargetPath));
            });
        }

        /// <summary>
        /// The source path is translated and the target node unwrapped before the inner move; the
        /// result goes through WrapNode.
        /// </summary>
        public virtual IVfsNode Move(VfsPath sourcePath, IVfsNode target)
        {
            CheckDisposed();
            CheckNotRoot(sourcePath);
            return Execute<IVfsNode>(() =>
            {
                VfsPath originalSourcePath = ToOriginalPath(sourcePath);
                return WrapNode(() => ((IVfsOperations)InnerProvider).Move(originalSourcePath, AliasNodeHelper.Unwrap(target)));
            });
        }

        /// <summary>
        /// The target path is translated inside Execute while the source node is unwrapped; a
        /// source that is the root is rejected before either happens.
        /// </summary>
        public virtual IVfsNode Move(IVfsNode source, VfsPath targetPath)
        {
            CheckDisposed();
            CheckNotRoot(source.Path);
            return Execute<IVfsNode>(() =>
            {
                VfsPath originalTargetPath = ToOriginalPath(targetPath);
                return WrapNode(() => ((IVfsOperations)InnerProvider).Move(AliasNodeHelper.Unwrap(source), originalTargetPath));
            });
        }

        /// <summary>
        /// The root cannot be deleted. The inner delete returns a node, which is wrapped like other
        /// results when it lies under the original path.
        /// </summary>
        public virtual IVfsNode Delete(IVfsNode node)
        {
            CheckDisposed();
            CheckNotRoot(node.Path);
            return Execute<IVfsNode>(() => WrapNode(() =>
                ((IVfsOperations)InnerProvider).Delete(AliasNodeHelper.Unwrap(node))));
        }

        /// <summary>
        /// The path is checked against the root in its alias form and then translated before the
        /// inner delete.
        /// </summary>
        public virtual IVfsNode Delete(VfsPath path)
        {
            CheckDisposed();
            CheckNotRoot(path);
            return Execute<IVfsNode>(() =>
            {
                VfsPath originalPath = ToOriginalPath(path);
                return WrapNode(() => ((IVfsOperations)InnerProvider).Delete(originalPath));
            });
        }

        /// <summary>
        /// Only the path is translated; the content object comes back exactly as the inner provider
        /// produced it.
        /// </summary>
        public virtual Rebex.IO.FileSystem.NodeContent GetContent(VfsPath path, Rebex.IO.FileSystem.NodeContentParameters contentParameters)
        {
            CheckDisposed();
            return Execute<Rebex.IO.FileSystem.NodeContent>(() =>
            {
                VfsPath originalPath = ToOriginalPath(path);
                return ((IVfsOperations)InnerProvider).GetContent(originalPath, contentParameters);
            });
        }

        /// <summary>
        /// The node is unwrapped before the inner call; the content is not wrapped or changed.
        /// </summary>
        public virtual Rebex.IO.FileSystem.NodeContent GetContent(IVfsNode node, Rebex.IO.FileSystem.NodeContentParameters contentParameters)
        {
            CheckDisposed();
            return Execute<Rebex.IO.FileSystem.NodeContent>(() =>
                ((IVfsOperations)InnerProvider).GetContent(AliasNodeHelper.Unwrap(node), contentParameters));
        }

        /// <summary>
        /// The node reported after saving is wrapped; a save to a path outside the alias mapping
        /// returns the inner node unwrapped.
        /// </summary>
        public virtual IVfsNode SaveContent(VfsPath path, Rebex.IO.FileSystem.NodeContent content)
        {
            CheckDisposed();
            return Execute<IVfsNode>(() =>
            {
                VfsPath originalPath = ToOriginalPath(path);
                return WrapNode(() => ((IVfsOperations)InnerProvider).SaveContent(originalPath, content));
            });
        }

        /// <summary>
        /// Unwraps the target node, saves through the inner provider and wraps the reported node
        /// the same way as the path overload.
        /// </summary>
        public virtual IVfsNode SaveContent(IVfsNode node, Rebex.IO.FileSystem.NodeContent content)
        {
            return Execute<IVfsNode>(() => WrapNode(() =>
                ((IVfsOperations)InnerProvider).SaveContent(AliasNodeHelper.Unwrap(node), content)));
        }

        /// <summary>
        /// The attributes pass through unchanged; only the node is unwrapped going in and wrapped
        /// coming out.
        /// </summary>
        public virtual IVfsNode SetAttributes(IVfsNode node, Rebex.IO.FileSystem.NodeAttributes attributes)
        {
            CheckDisposed();
            return Execute<IVfsNode>(() => WrapNode(() =>
                ((IVfsOperations)InnerProvider).SetAttributes(AliasNodeHelper.Unwrap(node), attributes)));
        }

        /// <summary>
        /// The path is translated before the inner call, and the node the inner provider reports is
        /// wrapped.
        /// </summary>
        public virtual IVfsNode SetAttributes(VfsPath path, Rebex.IO.FileSystem.NodeAttributes attributes)
        {
            CheckDisposed();
            return Execute<IVfsNode>(() =>
            {
                VfsPath originalPath = ToOriginalPath(path);
                return WrapNode(() => ((IVfsOperations)InnerProvider).SetAttributes(originalPath, attributes));
            });
        }

        /// <summary>
        /// The length is a plain number, so only the node needs unwrapping.
        /// </summary>
        public virtual long GetLength(IVfsNode node)
        {
            CheckDisposed();
            return Execute<long>(() => ((IVfsOperations)InnerProvider).GetLength(AliasNodeHelper.Unwrap(node)));
        }

        /// <summary>
        /// The path is translated before the inner call; the length is returned as the inner
        /// provider reports it.
        /// </summary>
        public virtual long GetLength(VfsPath path)
        {
            CheckDisposed();
            return Execute<long>(() =>
            {
                VfsPath originalPath = ToOriginalPath(path);
                return ((IVfsOperations)InnerProvider).GetLength(originalPath);
            });
        }

        /// <summary>
        /// Attributes are returned untranslated; only the node is unwrapped.
        /// </summary>
        public virtual Rebex.IO.FileSystem.NodeAttributes GetAttributes(IVfsNode node)
        {
            CheckDisposed();
            return Execute<Rebex.IO.FileSystem.NodeAttributes>(() =>
                ((IVfsOperations)InnerProvider).GetAttributes(AliasNodeHelper.Unwrap(node)));
        }

        /// <summary>
        /// The path is translated before the inner call; the attributes pass back unchanged.
        /// </summary>
        public virtual Rebex.IO.FileSystem.NodeAttributes GetAttributes(VfsPath path)
        {
            CheckDisposed();
            return Execute<Rebex.IO.FileSystem.NodeAttributes>(() =>
            {
                VfsPath originalPath = ToOriginalPath(path);
                return ((IVfsOperations)InnerProvider).GetAttributes(originalPath);
            });
        }

        /// <summary>
        /// Time information is returned untranslated; only the node is unwrapped.
        /// </summary>
        public virtual Rebex.IO.FileSystem.NodeTimeInfo GetTimeInfo(IVfsNode node)
        {
            CheckDisposed();
            return Execute<Rebex.IO.FileSystem.NodeTimeInfo>(() =>
                ((IVfsOperations)InnerProvider).GetTimeInfo(AliasNodeHelper.Unwrap(node)));
        }

        /// <summary>
        /// The path is translated before the inner call; the time information passes back
        /// unchanged.
        /// </summary>
        public virtual Rebex.IO.FileSystem.NodeTimeInfo GetTimeInfo(VfsPath path)
        {
            CheckDisposed();
            return Execute<Rebex.IO.FileSystem.NodeTimeInfo>(() =>
            {
                VfsPath originalPath = ToOriginalPath(path);
                return ((IVfsOperations)InnerProvider).GetTimeInfo(originalPath);
            });
        }

        /// <summary>
        /// The time information passes through unchanged; the node is unwrapped going in and
        /// wrapped coming out.
        /// </summary>
        public virtual IVfsNode SetTimeInfo(IVfsNode node, Rebex.IO.FileSystem.NodeTimeInfo timeInfo)
        {
            CheckDisposed();
            return Execute<IVfsNode>(() => WrapNode(() =>
                ((IVfsOperations)InnerProvider).SetTimeInfo(AliasNodeHelper.Unwrap(node), timeInfo)));
        }

        /// <summary>
        /// The path is translated before the inner call, and the node the inner provider reports is
        /// wrapped.
        /// </summary>
        public virtual IVfsNode SetTimeInfo(VfsPath path, Rebex.IO.FileSystem.NodeTimeInfo timeInfo)
        {
            CheckDisposed();
            return Execute<IVfsNode>(() =>
            {
                VfsPath originalPath = ToOriginalPath(path);
                return WrapNode(() => ((IVfsOperations)InnerProvider).SetTimeInfo(originalPath, timeInfo));
            });
        }

        /// <summary>
        /// Each child from the inner provider goes through WrapNode and is cast back with a direct
        /// cast, so CreateAliasNode must return objects of the requested node type or the cast
        /// throws InvalidCastException when that child is produced.
        /// </summary>
        public virtual IEnumerable<TNode> GetChildren<TNode>(IVfsNode parent, Rebex.IO.FileSystem.NodeType nodeType = Rebex.IO.FileSystem.NodeType.Any) where TNode : class, IVfsNode
        {
            CheckDisposed();
            return Execute<IEnumerable<TNode>>(() => EnumerableHelper.Select<TNode, TNode>(
                ((IVfsOperations)InnerProvider).GetChildren<TNode>(AliasNodeHelper.Unwrap(parent), nodeType),
                child => (TNode)WrapNode(() => child)));
        }

        /// <summary>
        /// The parent path is translated first; children are then wrapped one by one exactly as in
        /// the node overload.
        /// </summary>
        public virtual IEnumerable<TNode> GetChildren<TNode>(VfsPath parentPath, Rebex.IO.FileSystem.NodeType nodeType = Rebex.IO.FileSystem.NodeType.Any) where TNode : class, IVfsNode
        {
            CheckDisposed();
            return Execute<IEnumerable<TNode>>(() =>
            {
                VfsPath originalPath = ToOriginalPath(parentPath);
                return EnumerableHelper.Select<TNode, TNode>(
                    ((IVfsOperations)InnerProvider).GetChildren<TNode>(originalPath, nodeType),
                    child => (TNode)WrapNode(() => child));
            });
        }

        /// <summary>
        /// Resolves the path of the unwrapped node in the inner provider and converts it to alias
        /// form; a path outside the original path comes back unchanged.
        /// </summary>
        public virtual VfsPath GetPath(IVfsNode node)
        {
            CheckDisposed();
            return Execute<VfsPath>(() => ToAliasPath(((IVfsOperations)InnerProvider).GetPath(AliasNodeHelper.Unwrap(node))));
        }

        /// <summary>
        /// Every event here follows one pattern: check disposal, then give the registry the
        /// subscriber together with a callback that attaches or detaches this class's forwarding
        /// handler on the inner provider's event of the same name. For Notifying the forwarding
        /// handler passes the inner args object itself, with no translation.
        /// </summary>
        public event EventHandler<StartingEventArgs<object>> Notifying
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.Notifying, value, () => InnerProvider.Notifying += OnNotifying);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.Notifying, value, () => InnerProvider.Notifying -= OnNotifying);
            }
        }

        /// <summary>
        /// Subscribers receive the inner event args object unchanged, so at this stage the
        /// directory is still the inner root rather than the alias root.
        /// </summary>
        public event EventHandler<CompletedEventArgs<IVfsDirectory>> GetRootDirectoryCompleting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetRootDirectoryCompleting, value, () => InnerProvider.GetRootDirectoryCompleting += OnGetRootDirectoryCompleting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetRootDirectoryCompleting, value, () => InnerProvider.GetRootDirectoryCompleting -= OnGetRootDirectoryCompleting);
            }
        }

        /// <summary>
        /// OnGetRootDirectoryCompleted shows subscribers the alias root in place of the inner root
        /// when the inner provider reports the captured original root.
        /// </summary>
        public event EventHandler<CompletedEventArgs<IVfsDirectory>> GetRootDirectoryCompleted
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetRootDirectoryCompleted, value, () => InnerProvider.GetRootDirectoryCompleted += OnGetRootDirectoryCompleted);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetRootDirectoryCompleted, value, () => InnerProvider.GetRootDirectoryCompleted -= OnGetRootDirectoryCompleted);
            }
        }

        /// <summary>
        /// Subscribers see the requested paths in alias form; canceling the relayed args cancels
        /// the inner request through the cancel propagation callback.
        /// </summary>
        public event EventHandler<StartingEventArgs<IEnumerable<VfsPath>>> GetNodesStarting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetNodesStarting, value, () => InnerProvider.GetNodesStarting += OnGetNodesStarting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetNodesStarting, value, () => InnerProvider.GetNodesStarting -= OnGetNodesStarting);
            }
        }

        /// <summary>
        /// Subscribers see both the requested paths and the found nodes in alias form; a replaced
        /// value is written back to the inner args.
        /// </summary>
        public event EventHandler<CompletedEventArgs<Pair<IEnumerable<VfsPath>, IEnumerable<IVfsNode>>>> GetNodesCompleting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetNodesCompleting, value, () => InnerProvider.GetNodesCompleting += OnGetNodesCompleting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetNodesCompleting, value, () => InnerProvider.GetNodesCompleting -= OnGetNodesCompleting);
            }
        }

        public event EventHandler<CompletedEventArgs<Pair<IEnumerable<VfsPath>, IEnumerable<IVfsNode>>>> GetNodesCompleted
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetNodesCompleted, value, () => InnerProvider.GetNodesCompleted += OnGetNodesCompleted);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetNodesCompleted, value, () => InnerProvider.GetNodesCompleted -= OnGetNodesCompleted);
            }
        }

        /// <summary>
        /// Subscribers see the requested path in alias form, and canceling the relayed args cancels
        /// the inner lookup.
        /// </summary>
        public event EventHandler<StartingEventArgs<VfsPath>> GetNodeStarting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetNodeStarting, value, () => InnerProvider.GetNodeStarting += OnGetNodeStarting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetNodeStarting, value, () => InnerProvider.GetNodeStarting -= OnGetNodeStarting);
            }
        }

        /// <summary>
        /// Subscribers see the path and the found node in alias form through RaiseGetNodeResult.
        /// </summary>
        public event EventHandler<CompletedEventArgs<Pair<VfsPath, IVfsNode>>> GetNodeCompleting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetNodeCompleting, value, () => InnerProvider.GetNodeCompleting += OnGetNodeCompleting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetNodeCompleting, value, () => InnerProvider.GetNodeCompleting -= OnGetNodeCompleting);
            }
        }

        public event EventHandler<CompletedEventArgs<Pair<VfsPath, IVfsNode>>> GetNodeCompleted
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetNodeCompleted, value, () => InnerProvider.GetNodeCompleted += OnGetNodeCompleted);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetNodeCompleted, value, () => InnerProvider.GetNodeCompleted -= OnGetNodeCompleted);
            }
        }

        /// <summary>
        /// Subscribers see the node being checked in alias form; canceling is propagated to the
        /// inner args.
        /// </summary>
        public event EventHandler<StartingEventArgs<IVfsNode>> ExistsStarting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.ExistsStarting, value, () => InnerProvider.ExistsStarting += OnExistsStarting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.ExistsStarting, value, () => InnerProvider.ExistsStarting -= OnExistsStarting);
            }
        }

        /// <summary>
        /// Subscribers see the node in alias form and the existence flag unchanged.
        /// </summary>
        public event EventHandler<CompletedEventArgs<Pair<IVfsNode, bool>>> ExistsCompleting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.ExistsCompleting, value, () => InnerProvider.ExistsCompleting += OnExistsCompleting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.ExistsCompleting, value, () => InnerProvider.ExistsCompleting -= OnExistsCompleting);
            }
        }

        public event EventHandler<CompletedEventArgs<Pair<IVfsNode, bool>>> ExistsCompleted
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.ExistsCompleted, value, () => InnerProvider.ExistsCompleted += OnExistsCompleted);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.ExistsCompleted, value, () => InnerProvider.ExistsCompleted -= OnExistsCompleted);
            }
        }

        /// <summary>
        /// Subscribers see the node about to be created in alias form; canceling is propagated to
        /// the inner args.
        /// </summary>
        public event EventHandler<StartingEventArgs<IVfsNode>> CreateStarting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.CreateStarting, value, () => InnerProvider.CreateStarting += OnCreateStarting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.CreateStarting, value, () => InnerProvider.CreateStarting -= OnCreateStarting);
            }
        }

        public event EventHandler<CompletedEventArgs<IVfsNode>> CreateCompleting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.CreateCompleting, value, () => InnerProvider.CreateCompleting += OnCreateCompleting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.CreateCompleting, value, () => InnerProvider.CreateCompleting -= OnCreateCompleting);
            }
        }

        public event EventHandler<CompletedEventArgs<IVfsNode>> CreateCompleted
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.CreateCompleted, value, () => InnerProvider.CreateCompleted += OnCreateCompleted);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.CreateCompleted, value, () => InnerProvider.CreateCompleted -= OnCreateCompleted);
            }
        }

        /// <summary>
        /// Subscribers receive the new name as given and the node being renamed in alias form.
        /// </summary>
        public event EventHandler<StartingEventArgs<Pair<string, IVfsNode>>> RenameStarting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.RenameStarting, value, () => InnerProvider.RenameStarting += OnRenameStarting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.RenameStarting, value, () => InnerProvider.RenameStarting -= OnRenameStarting);
            }
        }

        public event EventHandler<CompletedEventArgs<Pair<string, IVfsNode>>> RenameCompleting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.RenameCompleting, value, () => InnerProvider.RenameCompleting += OnRenameCompleting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.RenameCompleting, value, () => InnerProvider.RenameCompleting -= OnRenameCompleting);
            }
        }

        /// <summary>
        /// Unlike the starting and completing events, which carry a name and a node, this event
        /// carries two nodes, and both are translated to alias form.
        /// </summary>
        public event EventHandler<CompletedEventArgs<Pair<IVfsNode, IVfsNode>>> RenameCompleted
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.RenameCompleted, value, () => InnerProvider.RenameCompleted += OnRenameCompleted);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.RenameCompleted, value, () => InnerProvider.RenameCompleted -= OnRenameCompleted);
            }
        }

        /// <summary>
        /// Subscribers see the node whose path is requested in alias form.
        /// </summary>
        public event EventHandler<StartingEventArgs<IVfsNode>> GetPathStarting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetPathStarting, value, () => InnerProvider.GetPathStarting += OnGetPathStarting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetPathStarting, value, () => InnerProvider.GetPathStarting -= OnGetPathStarting);
            }
        }

        /// <summary>
        /// Relayed with the inner args object itself, so node and path are still in original form;
        /// a change a subscriber makes lands directly on the inner args, which is why no
        /// propagation callback is used.
        /// </summary>
        public event EventHandler<CompletedEventArgs<Pair<IVfsNode, VfsPath>>> GetPathCompleting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetPathCompleting, value, () => InnerProvider.GetPathCompleting += OnGetPathCompleting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetPathCompleting, value, () => InnerProvider.GetPathCompleting -= OnGetPathCompleting);
            }
        }

        /// <summary>
        /// Only the path is translated to alias form; the node in the pair is passed as the inner
        /// provider reported it.
        /// </summary>
        public event EventHandler<CompletedEventArgs<Pair<IVfsNode, VfsPath>>> GetPathCompleted
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetPathCompleted, value, () => InnerProvider.GetPathCompleted += OnGetPathCompleted);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetPathCompleted, value, () => InnerProvider.GetPathCompleted -= OnGetPathCompleted);
            }
        }

        /// <summary>
        /// Subscribers see both source and target in alias form; canceling is propagated to the
        /// inner args.
        /// </summary>
        public event EventHandler<StartingEventArgs<Pair<IVfsNode, IVfsNode>>> CopyStarting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.CopyStarting, value, () => InnerProvider.CopyStarting += OnCopyStarting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.CopyStarting, value, () => InnerProvider.CopyStarting -= OnCopyStarting);
            }
        }

        /// <summary>
        /// Carries a path and two nodes; OnCopyCompleting translates all three to alias form.
        /// </summary>
        public event EventHandler<CompletedEventArgs<Triple<VfsPath, IVfsNode, IVfsNode>>> CopyCompleting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.CopyCompleting, value, () => InnerProvider.CopyCompleting += OnCopyCompleting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.CopyCompleting, value, () => InnerProvider.CopyCompleting -= OnCopyCompleting);
            }
        }

        public event EventHandler<CompletedEventArgs<Pair<IVfsNode, IVfsNode>>> CopyCompleted
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.CopyCompleted, value, () => InnerProvider.CopyCompleted += OnCopyCompleted);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.CopyCompleted, value, () => InnerProvider.CopyCompleted -= OnCopyCompleted);
            }
        }

        /// <summary>
        /// Subscribers see source and target in alias form through the same helper as CopyStarting.
        /// </summary>
        public event EventHandler<StartingEventArgs<Pair<IVfsNode, IVfsNode>>> MoveStarting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.MoveStarting, value, () => InnerProvider.MoveStarting += OnMoveStarting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.MoveStarting, value, () => InnerProvider.MoveStarting -= OnMoveStarting);
            }
        }

        public event EventHandler<CompletedEventArgs<Pair<IVfsNode, IVfsNode>>> MoveCompleting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.MoveCompleting, value, () => InnerProvider.MoveCompleting += OnMoveCompleting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.MoveCompleting, value, () => InnerProvider.MoveCompleting -= OnMoveCompleting);
            }
        }

        public event EventHandler<CompletedEventArgs<Pair<IVfsNode, IVfsNode>>> MoveCompleted
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.MoveCompleted, value, () => InnerProvider.MoveCompleted += OnMoveCompleted);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.MoveCompleted, value, () => InnerProvider.MoveCompleted -= OnMoveCompleted);
            }
        }

        /// <summary>
        /// Subscribers see the node to delete in alias form; canceling is propagated to the inner
        /// args.
        /// </summary>
        public event EventHandler<StartingEventArgs<IVfsNode>> DeleteStarting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.DeleteStarting, value, () => InnerProvider.DeleteStarting += OnDeleteStarting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.DeleteStarting, value, () => InnerProvider.DeleteStarting -= OnDeleteStarting);
            }
        }

        public event EventHandler<CompletedEventArgs<IVfsNode>> DeleteCompleting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.DeleteCompleting, value, () => InnerProvider.DeleteCompleting += OnDeleteCompleting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.DeleteCompleting, value, () => InnerProvider.DeleteCompleting -= OnDeleteCompleting);
            }
        }

        public event EventHandler<CompletedEventArgs<IVfsNode>> DeleteCompleted
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.DeleteCompleted, value, () => InnerProvider.DeleteCompleted += OnDeleteCompleted);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.DeleteCompleted, value, () => InnerProvider.DeleteCompleted -= OnDeleteCompleted);
            }
        }

        /// <summary>
        /// Subscribers see the node in alias form and the content object unchanged.
        /// </summary>
        public event EventHandler<StartingEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeContent>>> SaveContentStarting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.SaveContentStarting, value, () => InnerProvider.SaveContentStarting += OnSaveContentStarting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.SaveContentStarting, value, () => InnerProvider.SaveContentStarting -= OnSaveContentStarting);
            }
        }

        public event EventHandler<CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeContent>>> SaveContentCompleting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.SaveContentCompleting, value, () => InnerProvider.SaveContentCompleting += OnSaveContentCompleting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.SaveContentCompleting, value, () => InnerProvider.SaveContentCompleting -= OnSaveContentCompleting);
            }
        }

        public event EventHandler<CompletedEventArgs<IVfsNode>> SaveContentCompleted
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.SaveContentCompleted, value, () => InnerProvider.SaveContentCompleted += OnSaveContentCompleted);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.SaveContentCompleted, value, () => InnerProvider.SaveContentCompleted -= OnSaveContentCompleted);
            }
        }

        /// <summary>
        /// Subscribers see the node in alias form and the new attributes unchanged.
        /// </summary>
        public event EventHandler<StartingEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeAttributes>>> SetAttributesStarting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.SetAttributesStarting, value, () => InnerProvider.SetAttributesStarting += OnSetAttributesStarting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.SetAttributesStarting, value, () => InnerProvider.SetAttributesStarting -= OnSetAttributesStarting);
            }
        }

        public event EventHandler<CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeAttributes>>> SetAttributesCompleting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.SetAttributesCompleting, value, () => InnerProvider.SetAttributesCompleting += OnSetAttributesCompleting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.SetAttributesCompleting, value, () => InnerProvider.SetAttributesCompleting -= OnSetAttributesCompleting);
            }
        }

        public event EventHandler<CompletedEventArgs<IVfsNode>> SetAttributesCompleted
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.SetAttributesCompleted, value, () => InnerProvider.SetAttributesCompleted += OnSetAttributesCompleted);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.SetAttributesCompleted, value, () => InnerProvider.SetAttributesCompleted -= OnSetAttributesCompleted);
            }
        }

        /// <summary>
        /// Subscribers see the node in alias form and the property name unchanged.
        /// </summary>
        public event EventHandler<StartingEventArgs<Pair<IVfsNode, string>>> GetPropertyStarting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetPropertyStarting, value, () => InnerProvider.GetPropertyStarting += OnGetPropertyStarting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetPropertyStarting, value, () => InnerProvider.GetPropertyStarting -= OnGetPropertyStarting);
            }
        }

        /// <summary>
        /// Only the node is translated; the property name and value pass through as the inner
        /// provider reported them.
        /// </summary>
        public event EventHandler<CompletedEventArgs<Triple<IVfsNode, string, object>>> GetPropertyCompleting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetPropertyCompleting, value, () => InnerProvider.GetPropertyCompleting += OnGetPropertyCompleting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetPropertyCompleting, value, () => InnerProvider.GetPropertyCompleting -= OnGetPropertyCompleting);
            }
        }

        public event EventHandler<CompletedEventArgs<Triple<IVfsNode, string, object>>> GetPropertyCompleted
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetPropertyCompleted, value, () => InnerProvider.GetPropertyCompleted += OnGetPropertyCompleted);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetPropertyCompleted, value, () => InnerProvider.GetPropertyCompleted -= OnGetPropertyCompleted);
            }
        }

        /// <summary>
        /// Subscribers see the node in alias form together with the unchanged name and value.
        /// </summary>
        public event EventHandler<StartingEventArgs<Triple<IVfsNode, string, object>>> SetPropertyStarting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.SetPropertyStarting, value, () => InnerProvider.SetPropertyStarting += OnSetPropertyStarting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.SetPropertyStarting, value, () => InnerProvider.SetPropertyStarting -= OnSetPropertyStarting);
            }
        }

        public event EventHandler<CompletedEventArgs<Triple<IVfsNode, string, object>>> SetPropertyCompleting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.SetPropertyCompleting, value, () => InnerProvider.SetPropertyCompleting += OnSetPropertyCompleting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.SetPropertyCompleting, value, () => InnerProvider.SetPropertyCompleting -= OnSetPropertyCompleting);
            }
        }

        /// <summary>
        /// Carries only the node and the property name; the value is not part of these completed
        /// args.
        /// </summary>
        public event EventHandler<CompletedEventArgs<Pair<IVfsNode, string>>> SetPropertyCompleted
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.SetPropertyCompleted, value, () => InnerProvider.SetPropertyCompleted += OnSetPropertyCompleted);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.SetPropertyCompleted, value, () => InnerProvider.SetPropertyCompleted -= OnSetPropertyCompleted);
            }
        }

        /// <summary>
        /// Subscribers see the node in alias form and the time information unchanged.
        /// </summary>
        public event EventHandler<StartingEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeTimeInfo>>> SetTimeInfoStarting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.SetTimeInfoStarting, value, () => InnerProvider.SetTimeInfoStarting += OnSetTimeInfoStarting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.SetTimeInfoStarting, value, () => InnerProvider.SetTimeInfoStarting -= OnSetTimeInfoStarting);
            }
        }

        public event EventHandler<CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeTimeInfo>>> SetTimeInfoCompleting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.SetTimeInfoCompleting, value, () => InnerProvider.SetTimeInfoCompleting += OnSetTimeInfoCompleting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.SetTimeInfoCompleting, value, () => InnerProvider.SetTimeInfoCompleting -= OnSetTimeInfoCompleting);
            }
        }

        public event EventHandler<CompletedEventArgs<IVfsNode>> SetTimeInfoCompleted
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.SetTimeInfoCompleted, value, () => InnerProvider.SetTimeInfoCompleted += OnSetTimeInfoCompleted);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.SetTimeInfoCompleted, value, () => InnerProvider.SetTimeInfoCompleted -= OnSetTimeInfoCompleted);
            }
        }

        /// <summary>
        /// Subscribers see the node whose length is requested in alias form.
        /// </summary>
        public event EventHandler<StartingEventArgs<IVfsNode>> GetLengthStarting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetLengthStarting, value, () => InnerProvider.GetLengthStarting += OnGetLengthStarting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetLengthStarting, value, () => InnerProvider.GetLengthStarting -= OnGetLengthStarting);
            }
        }

        public event EventHandler<CompletedEventArgs<Pair<IVfsNode, long>>> GetLengthCompleting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetLengthCompleting, value, () => InnerProvider.GetLengthCompleting += OnGetLengthCompleting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetLengthCompleting, value, () => InnerProvider.GetLengthCompleting -= OnGetLengthCompleting);
            }
        }

        public event EventHandler<CompletedEventArgs<Pair<IVfsNode, long>>> GetLengthCompleted
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetLengthCompleted, value, () => InnerProvider.GetLengthCompleted += OnGetLengthCompleted);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetLengthCompleted, value, () => InnerProvider.GetLengthCompleted -= OnGetLengthCompleted);
            }
        }

        /// <summary>
        /// Subscribers see the node whose attributes are requested in alias form.
        /// </summary>
        public event EventHandler<StartingEventArgs<IVfsNode>> GetAttributesStarting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetAttributesStarting, value, () => InnerProvider.GetAttributesStarting += OnGetAttributesStarting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetAttributesStarting, value, () => InnerProvider.GetAttributesStarting -= OnGetAttributesStarting);
            }
        }

        public event EventHandler<CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeAttributes>>> GetAttributesCompleting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetAttributesCompleting, value, () => InnerProvider.GetAttributesCompleting += OnGetAttributesCompleting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetAttributesCompleting, value, () => InnerProvider.GetAttributesCompleting -= OnGetAttributesCompleting);
            }
        }

        public event EventHandler<CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeAttributes>>> GetAttributesCompleted
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetAttributesCompleted, value, () => InnerProvider.GetAttributesCompleted += OnGetAttributesCompleted);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetAttributesCompleted, value, () => InnerProvider.GetAttributesCompleted -= OnGetAttributesCompleted);
            }
        }

        /// <summary>
        /// Subscribers see the node whose time information is requested in alias form.
        /// </summary>
        public event EventHandler<StartingEventArgs<IVfsNode>> GetTimeInfoStarting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetTimeInfoStarting, value, () => InnerProvider.GetTimeInfoStarting += OnGetTimeInfoStarting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetTimeInfoStarting, value, () => InnerProvider.GetTimeInfoStarting -= OnGetTimeInfoStarting);
            }
        }

        public event EventHandler<CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeTimeInfo>>> GetTimeInfoCompleting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetTimeInfoCompleting, value, () => InnerProvider.GetTimeInfoCompleting += OnGetTimeInfoCompleting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetTimeInfoCompleting, value, () => InnerProvider.GetTimeInfoCompleting -= OnGetTimeInfoCompleting);
            }
        }

        public event EventHandler<CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeTimeInfo>>> GetTimeInfoCompleted
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetTimeInfoCompleted, value, () => InnerProvider.GetTimeInfoCompleted += OnGetTimeInfoCompleted);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetTimeInfoCompleted, value, () => InnerProvider.GetTimeInfoCompleted -= OnGetTimeInfoCompleted);
            }
        }

        /// <summary>
        /// Subscribers see the parent node in alias form; canceling is propagated to the inner
        /// args.
        /// </summary>
        public event EventHandler<StartingEventArgs<IVfsNode>> GetChildrenStarting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetChildrenStarting, value, () => InnerProvider.GetChildrenStarting += OnGetChildrenStarting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetChildrenStarting, value, () => InnerProvider.GetChildrenStarting -= OnGetChildrenStarting);
            }
        }

        /// <summary>
        /// The parent and every child are translated; the children are copied into an array when
        /// the relayed args are built, and a null child sequence stays null.
        /// </summary>
        public event EventHandler<CompletedEventArgs<Triple<IVfsNode, Rebex.IO.FileSystem.NodeType, IEnumerable<IVfsNode>>>> GetChildrenCompleting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetChildrenCompleting, value, () => InnerProvider.GetChildrenCompleting += OnGetChildrenCompleting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetChildrenCompleting, value, () => InnerProvider.GetChildrenCompleting -= OnGetChildrenCompleting);
            }
        }

        public event EventHandler<CompletedEventArgs<Triple<IVfsNode, Rebex.IO.FileSystem.NodeType, IEnumerable<IVfsNode>>>> GetChildrenCompleted
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetChildrenCompleted, value, () => InnerProvider.GetChildrenCompleted += OnGetChildrenCompleted);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetChildrenCompleted, value, () => InnerProvider.GetChildrenCompleted -= OnGetChildrenCompleted);
            }
        }

        /// <summary>
        /// Subscribers see the node in alias form and the content parameters unchanged.
        /// </summary>
        public event EventHandler<StartingEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeContentParameters>>> GetContentStarting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetContentStarting, value, () => InnerProvider.GetContentStarting += OnGetContentStarting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetContentStarting, value, () => InnerProvider.GetContentStarting -= OnGetContentStarting);
            }
        }

        /// <summary>
        /// Only the node is translated; the parameters and the content object pass through
        /// unchanged.
        /// </summary>
        public event EventHandler<CompletedEventArgs<Triple<IVfsNode, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> GetContentCompleting
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetContentCompleting, value, () => InnerProvider.GetContentCompleting += OnGetContentCompleting);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetContentCompleting, value, () => InnerProvider.GetContentCompleting -= OnGetContentCompleting);
            }
        }

        public event EventHandler<CompletedEventArgs<Triple<IVfsNode, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> GetContentCompleted
        {
            add
            {
                CheckDisposed();
                eventRegistry.Add(EventKeys.GetContentCompleted, value, () => InnerProvider.GetContentCompleted += OnGetContentCompleted);
            }
            remove
            {
                CheckDisposed();
                eventRegistry.Remove(EventKeys.GetContentCompleted, value, () => InnerProvider.GetContentCompleted -= OnGetContentCompleted);
            }
        }

        /// <summary>
        /// Null when the inner provider is not itself a provider wrapper; unlike most members it
        /// does not check disposal.
        /// </summary>
        public IProviderWrapper InnerWrapper
        {
            get { return InnerProvider as IProviderWrapper; }
        }

        /// <summary>
        /// Does nothing here; being virtual, derived classes can give it behavior.
        /// </summary>
        public virtual void Reset()
        {
        }

        /// <summary>
        /// Without a context-capable inner provider the context is silently dropped.
        /// </summary>
        public virtual void AddContext(ProviderContext context)
        {
            if (contextProvider != null)
                contextProvider.AddContext(context);
        }

        /// <summary>
        /// Without a context-capable inner provider this does nothing.
        /// </summary>
        public virtual void RemoveContext(ProviderContext context)
        {
            if (contextProvider != null)
                contextProvider.RemoveContext(context);
        }

        /// <summary>
        /// Returns null rather than throwing when the inner provider has no context support.
        /// </summary>
        public virtual ProviderContext GetContext()
        {
            if (contextProvider == null)
                return null;

            return contextProvider.GetContext();
        }

        /// <summary>
        /// The update selector runs only inside the inner provider; without context support it is
        /// never called.
        /// </summary>
        public virtual void UpdateContext(Selector<ProviderContext, ProviderContext> update)
        {
            if (contextProvider != null)
                contextProvider.UpdateContext(update);
        }

        /// <summary>
        /// Returns null rather than throwing when the inner provider has no context support.
        /// </summary>
        public virtual ProviderContextInfo GetContextInfo()
        {
            if (contextProvider == null)
                return null;

            return contextProvider.GetContextInfo();
        }

        /// <summary>
        /// Reads Protocol, AliasProtocol and PathMapping, each of which checks disposal, so calling
        /// ToString after Dispose throws ObjectDisposedException.
        /// </summary>
        public override string ToString()
        {
            return StringHelper.Format("Vfs(AliasPath)Provider: {0} Protocol: {1}, AliasProtocol: {2}, PathMapping: {3}", new object[] { GetType().Name, Protocol, AliasProtocol, PathMapping });
        }

        /// <summary>
        /// Only managed cleanup happens, and only when disposing is true. UnsubscribeAll must run
        /// before the registry is disposed because it enumerates the registry's entries to learn
        /// which inner events were hooked.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                callDepth.Dispose();
                UnsubscribeAll();
                eventRegistry.Dispose();
            }
        }

        /// <summary>
        /// Wraps each forwarded call so that callDepth is above zero while the inner provider runs;
        /// nested calls through this wrapper raise it further. For example a GetNode call moves the
        /// count from 0 to 1, an inner GetNodeStarting raised meanwhile sees 1 and is relayed, and
        /// on return the count is 0 again. The finally block restores the count even when the
        /// operation throws.
        /// </summary>
        protected TR Execute<TR>(ValueFactory<TR> operation)
        {
            try
            {
                callDepth.Value++;
                return operation();
            }
            finally
            {
                callDepth.Value--;
            }
        }

        /// <summary>
        /// Wraps only when the caller's parent lies under the alias path. The new node's alias path
        /// is the parent's path with the node's own name appended, so a file created in an alias
        /// directory is addressed under that directory. Nodes created under a parent outside the
        /// alias are returned as the inner provider made them.
        /// </summary>
        protected virtual IVfsNode WrapCreatedNode(IVfsNode node, IVfsDirectory parent)
        {
            if (IsUnderAliasPath(((IVfsNode)parent).Path))
                return AliasNodeHelper.Wrap(node, ((IVfsNode)parent).Path.Append(node.Name), parent);

            return node;
        }

        /// <summary>
        /// Virtual so derived classes can substitute their own root; GetRootDirectory and
        /// OnGetRootDirectoryCompleted both ask this method, not the field.
        /// </summary>
        protected virtual IVfsDirectory GetAliasRoot()
        {
            return aliasRoot;
        }

        /// <summary>
        /// The exception names the runtime type, so a derived class is reported under its own name.
        /// </summary>
        protected void CheckDisposed()
        {
            if (disposed)
                throw new ObjectDisposedException(GetType().FullName);
        }

        /// <summary>
        /// Wraps the existing args without building a copy, so subscribers receive the same object
        /// the inner provider raised; used where no translation is applied.
        /// </summary>
        protected virtual LazyValue<TEventArgs> CreateLazy<TEventArgs>(TEventArgs args)
        {
            return new LazyValue<TEventArgs>(() => args);
        }

        /// <summary>
        /// Builds the callback RaiseEvent runs after the handlers: if the relayed args were
        /// actually built and a subscriber canceled them, the inner args are canceled too.
        /// Cancellation only flows in this direction; an inner args that is already canceled is
        /// never uncanceled here.
        /// </summary>
        protected static Callback CreateCancelPropagation<TEventArgs>(StartingEventArgs<TEventArgs> original, LazyValue<StartingEventArgs<TEventArgs>> args)
        {
            return () =>
            {
                if (args.IsValueCreated && args.Value.IsCanceled)
                    original.Cancel();
            };
        }

        /// <summary>
        /// Paths outside the original path are returned as the very same instance, which WrapNode
        /// relies on to tell that no wrapping is needed. The original path itself maps directly to
        /// the alias path.
        /// </summary>
        protected virtual VfsPath ToAliasPath(VfsPath path)
        {
            if (!IsUnderOriginalPath(path))
                return path;

            if (IsOriginalRoot(path))
                return PathMapping.AliasPath;

            // The original prefix is removed by character count: with an OriginalPath value of
            // "/data" (five characters) and a path value of "/data/docs/a.txt", removing five
            // characters leaves "/docs/a.txt", which is normalized and joined under the alias path
            // string with the alias protocol.
            string relativePath = PathHelper.Normalize(path.Value.Remove(0, PathMapping.OriginalPath.Value.Length));
            return VfsPath.Create(AliasProtocol, PathMapping.AliasPath.GetPathString(), relativePath);
        }

        /// <summary>
        /// Compares with VfsPath.Equals against the mapping's original path; ToAliasPath uses it to
        /// map that exact path to the alias path rather than building an empty relative part.
        /// </summary>
        protected virtual bool IsOriginalRoot(VfsPath path)
        {
            return path.Equals(PathMapping.OriginalPath);
        }

        /// <summary>
        /// ToAliasPath calls this first, so paths for which it returns false are never rewritten.
        /// </summary>
        protected bool IsUnderOriginalPath(VfsPath path)
        {
            return path.IsSubPathOf(PathMapping.OriginalPath);
        }

        /// <summary>
        /// Builds the callback run after the handlers: when the relayed args were built and a
        /// subscriber replaced the value, which IsValueChanged reports, that value is copied to the
        /// inner args exactly as the subscriber set it, with no translation back to original form.
        /// </summary>
        protected static Callback CreateResultPropagation<TArgs>(CompletedEventArgs<TArgs> original, LazyValue<CompletedEventArgs<TArgs>> args)
        {
            return () =>
            {
                if (args.IsValueCreated && args.Value.IsValueChanged)
                    original.Value = args.Value.Value;
            };
        }

        /// <summary>
        /// The node is read from the inner args and wrapped only inside the factory, which
        /// RaiseEvent triggers by reading Value only when a call is executing and a subscriber
        /// exists.
        /// </summary>
        protected virtual void RaiseNodeStarting(object key, StartingEventArgs<IVfsNode> e)
        {
            LazyValue<StartingEventArgs<IVfsNode>> args = new LazyValue<StartingEventArgs<IVfsNode>>(() =>
            {
                IVfsNode node = e.Value;
                return new StartingEventArgs<IVfsNode>(ToAliasNode(node));
            });
            RaiseEvent(key, args, CreateCancelPropagation(e, args));
        }

        /// <summary>
        /// Wrapping goes through WrapNode, so null, detached and out-of-mapping nodes come back
        /// unchanged.
        /// </summary>
        protected virtual IVfsNode ToAliasNode(IVfsNode node)
        {
            return WrapNode(() => node);
        }

        /// <summary>
        /// The optional adjust step runs on the rebuilt args before subscribers see them; every
        /// call in this class passes null, so the identity selector applies. The second pair
        /// element is passed through untranslated.
        /// </summary>
        protected virtual void RaiseNodeValueResult<TValue>(object key, CompletedEventArgs<Pair<IVfsNode, TValue>> e, Selector<CompletedEventArgs<Pair<IVfsNode, TValue>>, CompletedEventArgs<Pair<IVfsNode, TValue>>> adjust = null)
        {
            Selector<CompletedEventArgs<Pair<IVfsNode, TValue>>, CompletedEventArgs<Pair<IVfsNode, TValue>>> finalAdjust = adjust ?? (result => result);
            LazyValue<CompletedEventArgs<Pair<IVfsNode, TValue>>> args = new LazyValue<CompletedEventArgs<Pair<IVfsNode, TValue>>>(() =>
            {
                IVfsNode node = e.Value.First;
                CompletedEventArgs<Pair<IVfsNode, TValue>> result = new CompletedEventArgs<Pair<IVfsNode, TValue>>(TupleFactory.Create(ToAliasNode(node), e.Value.Second));
                return finalAdjust(result);
            });
            RaiseEvent(key, args, CreateResultPropagation(e, args));
        }

        /// <summary>
        /// Both nodes are read from the inner args immediately, even when the event will not be
        /// relayed; the wrapping itself is deferred until the args are built.
        /// </summary>
        protected virtual void RaiseNodePairResult(object key, CompletedEventArgs<Pair<IVfsNode, IVfsNode>> e)
        {
            IVfsNode first = e.Value.First;
            IVfsNode second = e.Value.Second;
            LazyValue<CompletedEventArgs<Pair<IVfsNode, IVfsNode>>> args = new LazyValue<CompletedEventArgs<Pair<IVfsNode, IVfsNode>>>(() =>
            {
                IVfsNode aliasFirst = ToAliasNode(first);
                IVfsNode aliasSecond = ToAliasNode(second);
                return new CompletedEventArgs<Pair<IVfsNode, IVfsNode>>(TupleFactory.Create(aliasFirst, aliasSecond));
            });
            RaiseEvent(key, args, CreateResultPropagation(e, args));
        }

        /// <summary>
        /// Used for completed events whose value is a single node, such as the delete,
        /// save-content, set-attributes and set-time-info results.
        /// </summary>
        protected virtual void RaiseNodeResult(object key, CompletedEventArgs<IVfsNode> e)
        {
            LazyValue<CompletedEventArgs<IVfsNode>> args = new LazyValue<CompletedEventArgs<IVfsNode>>(() =>
            {
                IVfsNode node = e.Value;
                return new CompletedEventArgs<IVfsNode>(ToAliasNode(node));
            });
            RaiseEvent(key, args, CreateResultPropagation(e, args));
        }

        /// <summary>
        /// Only the node in the pair is translated; the accompanying value, for example content,
        /// attributes or a property name, is passed through unchanged.
        /// </summary>
        protected virtual void RaiseNodeValueStarting<TValue>(object key, StartingEventArgs<Pair<IVfsNode, TValue>> e)
        {
            LazyValue<StartingEventArgs<Pair<IVfsNode, TValue>>> args = new LazyValue<StartingEventArgs<Pair<IVfsNode, TValue>>>(() =>
            {
                IVfsNode node = e.Value.First;
                return new StartingEventArgs<Pair<IVfsNode, TValue>>(TupleFactory.Create(ToAliasNode(node), e.Value.Second));
            });
            RaiseEvent(key, args, CreateCancelPropagation(e, args));
        }

        /// <summary>
        /// Only the first element is a node and gets wrapped; the second and third pass through as
        /// they are, for example a property name and value, or content parameters and content.
        /// </summary>
        protected virtual void RaiseNodeTripleResult<T1, T2>(object key, CompletedEventArgs<Triple<IVfsNode, T1, T2>> e)
        {
            LazyValue<CompletedEventArgs<Triple<IVfsNode, T1, T2>>> args = new LazyValue<CompletedEventArgs<Triple<IVfsNode, T1, T2>>>(() =>
            {
                IVfsNode node = e.Value.First;
                return new CompletedEventArgs<Triple<IVfsNode, T1, T2>>(TupleFactory.Create(ToAliasNode(node), e.Value.Second, e.Value.Third));
            });
            RaiseEvent(key, args, CreateResultPropagation(e, args));
        }

        /// <summary>
        /// Same as RaiseNodeTripleResult but for starting events, so a subscriber's cancel is
        /// propagated instead of a result.
        /// </summary>
        protected virtual void RaiseNodeTripleStarting<T1, T2>(object key, StartingEventArgs<Triple<IVfsNode, T1, T2>> e)
        {
            LazyValue<StartingEventArgs<Triple<IVfsNode, T1, T2>>> args = new LazyValue<StartingEventArgs<Triple<IVfsNode, T1, T2>>>(() =>
            {
                IVfsNode node = e.Value.First;
                return new StartingEventArgs<Triple<IVfsNode, T1, T2>>(TupleFactory.Create(ToAliasNode(node), e.Value.Second, e.Value.Third));
            });
            RaiseEvent(key, args, CreateCancelPropagation(e, args));
        }

        /// <summary>
        /// Takes a factory so callers can hand in the inner call itself. Null and detached nodes
        /// are returned as they are. A node outside the original path gets the same path instance
        /// back from ToAliasPath, which the equality check catches, so it stays unwrapped; only
        /// nodes inside the mapped subtree go through CreateAliasNode.
        /// </summary>
        protected virtual IVfsNode WrapNode(ValueFactory<IVfsNode> nodeFactory)
        {
            IVfsNode node = nodeFactory();
            if ((object)node == null || IsDetached(node))
                return node;

            // For an original path of /data, a node at /data/x receives a path under the alias and
            // is wrapped, while a node at /other keeps its path and is returned unchanged.
            VfsPath aliasPath = ToAliasPath(node.Path);
            if (aliasPath == node.Path)
                return node;

            return CreateAliasNode(node, aliasPath);
        }

        /// <summary>
        /// Nothing happens unless the current thread is inside Execute. When no handler is
        /// registered for the key the lazy args are never built, so no translation work is done.
        /// Reading args.Value builds the translated args once for all subscribers, and afterRaise
        /// then copies cancellation or results back.
        /// </summary>
        protected virtual void RaiseEvent<TEventArgs>(object key, LazyValue<TEventArgs> args, Callback afterRaise = null) where TEventArgs : EventArgs
        {
            // A null afterRaise becomes a no-op, so callers that need no propagation can pass
            // null.
            Callback callback = afterRaise ?? (() => { });
            if (!IsExecuting())
                return;

            EventHandler<TEventArgs> handler = eventRegistry.Get<EventHandler<TEventArgs>>(key);
            if (handler != null)
            {
                handler(this, args.Value);
                callback();
            }
        }

        /// <summary>
        /// Used to decide whether an incoming path or parent directory is in alias form and needs
        /// translating or unwrapping.
        /// </summary>
        protected virtual bool IsUnderAliasPath(VfsPath path)
        {
            return path.IsSubPathOf(PathMapping.AliasPath);
        }

        /// <summary>
        /// Null or empty paths become VfsPath.Empty, and paths outside the alias are returned
        /// unchanged. Otherwise the alias prefix is dropped by segment count: with an alias path of
        /// two segments and a path whose segments are a, b, x and y.txt, the first two are skipped
        /// and x and y.txt are combined under OriginalPath.
        /// </summary>
        protected virtual VfsPath ToOriginalPath(VfsPath path)
        {
            if (object.Equals(path, null) || path.Equals(VfsPath.Empty))
                return VfsPath.Empty;

            if (!IsUnderAliasPath(path))
                return path;

            return VfsPath.Combine(PathMapping.OriginalPath, EnumerableHelper.ToArray(EnumerableHelper.Skip(path.Segments, PathMapping.AliasPath.GetSegmentCount())));
        }

        /// <summary>
        /// For each key recorded in the registry a new delegate bound to this instance's forwarding
        /// handler is built, and the key and delegate pairs are handed to
        /// EventHelper.UnsubscribeAll together with the inner provider.
        /// </summary>
        private void UnsubscribeAll()
        {
            IEnumerable<KeyValuePair<object, Delegate>> handlers = EnumerableHelper.Select<object, KeyValuePair<object, Delegate>>(
                EnumerableHelper.Select<KeyValuePair<object, Delegate>, object>(eventRegistry.GetEntries(), entry => entry.Key),
                key => new KeyValuePair<object, Delegate>(key, CreateInnerHandler(key)));
            EventHelper.UnsubscribeAll(innerProvider, handlers);
        }

        /// <summary>
        /// The factory table is static, so it is shared by all instances; passing this binds the
        /// delegate to the current wrapper.
        /// </summary>
        private Delegate CreateInnerHandler(object key)
        {
            return handlerFactories[key](this);
        }

        /// <summary>
        /// A parent outside the alias path is already an inner directory and is passed through; one
        /// under the alias is unwrapped, and the as cast yields null if the unwrapped object is not
        /// a directory.
        /// </summary>
        private IVfsDirectory ToInnerDirectory(IVfsDirectory directory)
        {
            if (!IsUnderAliasPath(((IVfsNode)directory).Path))
                return directory;

            return AliasNodeHelper.UnwrapDirectory(directory) as IVfsDirectory;
        }

        /// <summary>
        /// The requested paths are paired with their original forms and stored in an array, so the
        /// caller's sequence is enumerated once; only the original forms go to the inner lookup,
        /// and each node it returns is wrapped through WrapNode.
        /// </summary>
        private IEnumerable<IVfsNode> GetNodesCore<TNode>(IEnumerable<VfsPath> paths, Selector<IEnumerable<VfsPath>, IEnumerable<TNode>> getNodes) where TNode : IVfsNode
        {
            ValuePair<VfsPath, VfsPath>[] pathPairs = EnumerableHelper.ToArray(EnumerableHelper.Select<VfsPath, ValuePair<VfsPath, VfsPath>>(
                paths, path => new ValuePair<VfsPath, VfsPath>(path, ToOriginalPath(path))));
            return EnumerableHelper.Select<TNode, IVfsNode>(
                getNodes(EnumerableHelper.Select<ValuePair<VfsPath, VfsPath>, VfsPath>(pathPairs, pair => pair.Second)),
                node => WrapNode(() => node));
        }

        /// <summary>
        /// The path is translated before the lookup, and the as cast yields null when the wrapped
        /// node is not a TNode instead of throwing.
        /// </summary>
        private TNode GetNodeCore<TNode>(VfsPath path, Selector<VfsPath, IVfsNode> getNode) where TNode : class, IVfsNode
        {
            VfsPath originalPath = ToOriginalPath(path);
            IVfsNode node = getNode(originalPath);
            return WrapNode(() => node) as TNode;
        }

        /// <summary>
        /// True only while this thread is inside at least one Execute call.
        /// </summary>
        private bool IsExecuting()
        {
            return callDepth.Value > 0;
        }

        /// <summary>
        /// Checks IsRoot on the path in the form the caller gave, before translation; callers run
        /// this before Execute, so no inner call or event happens for a rejected root.
        /// </summary>
        private void CheckNotRoot(VfsPath path)
        {
            if (path.IsRoot)
                throw new Rebex.IO.FileSystem.FileSystemException("Operation is not supported on the root node.");
        }

        /// <summary>
        /// With the default CreateLazy subscribers get the inner args object itself, and the result
        /// propagation then reads from that same object.
        /// </summary>
        private void OnGetRootDirectoryCompleting(object sender, CompletedEventArgs<IVfsDirectory> e)
        {
            LazyValue<CompletedEventArgs<IVfsDirectory>> args = CreateLazy(e);
            RaiseEvent(EventKeys.GetRootDirectoryCompleting, args, CreateResultPropagation(e, args));
        }

        /// <summary>
        /// Substitutes the alias root only when the reported directory is the exact captured
        /// instance; otherwise subscribers receive the inner args object itself.
        /// </summary>
        private void OnGetRootDirectoryCompleted(object sender, CompletedEventArgs<IVfsDirectory> e)
        {
            LazyValue<CompletedEventArgs<IVfsDirectory>> args = new LazyValue<CompletedEventArgs<IVfsDirectory>>(() =>
            {
                if ((object)e.Value != null && (object)e.Value == (object)OriginalRoot)
                    return new CompletedEventArgs<IVfsDirectory>(GetAliasRoot());

                return e;
            });
            RaiseEvent(EventKeys.GetRootDirectoryCompleted, args, CreateResultPropagation(e, args));
        }

        /// <summary>
        /// The requested paths are translated into an array before RaiseEvent runs, so this work
        /// happens even when the event is not relayed; the lazily built args share that array.
        /// </summary>
        private void OnGetNodesStarting(object sender, StartingEventArgs<IEnumerable<VfsPath>> e)
        {
            VfsPath[] aliasPaths = EnumerableHelper.ToArray(EnumerableHelper.Select<VfsPath, VfsPath>(e.Value, ToAliasPath));
            LazyValue<StartingEventArgs<IEnumerable<VfsPath>>> args = new LazyValue<StartingEventArgs<IEnumerable<VfsPath>>>(() =>
                new StartingEventArgs<IEnumerable<VfsPath>>(aliasPaths));
            RaiseEvent(EventKeys.GetNodesStarting, args, CreateCancelPropagation(e, args));
        }

        private void OnGetNodesCompleting(object sender, CompletedEventArgs<Pair<IEnumerable<VfsPath>, IEnumerable<IVfsNode>>> e)
        {
            RaiseGetNodesResult(EventKeys.GetNodesCompleting, e);
        }

        /// <summary>
        /// Both sequences are mapped through the translators before the args are built; the null
        /// check keeps a missing node sequence null instead of mapping it.
        /// </summary>
        private void RaiseGetNodesResult(object key, CompletedEventArgs<Pair<IEnumerable<VfsPath>, IEnumerable<IVfsNode>>> e)
        {
            IEnumerable<VfsPath> aliasPaths = EnumerableHelper.Select<VfsPath, VfsPath>(e.Value.First, ToAliasPath);
            IEnumerable<IVfsNode> aliasNodes = e.Value.Second == null ? null : EnumerableHelper.Select<IVfsNode, IVfsNode>(e.Value.Second, ToAliasNode);
            LazyValue<CompletedEventArgs<Pair<IEnumerable<VfsPath>, IEnumerable<IVfsNode>>>> args = new LazyValue<CompletedEventArgs<Pair<IEnumerable<VfsPath>, IEnumerable<IVfsNode>>>>(() =>
                new CompletedEventArgs<Pair<IEnumerable<VfsPath>, IEnumerable<IVfsNode>>>(TupleFactory.Create(aliasPaths, aliasNodes)));
            RaiseEvent(key, args, CreateResultPropagation(e, args));
        }

        private void OnGetNodesCompleted(object sender, CompletedEventArgs<Pair<IEnumerable<VfsPath>, IEnumerable<IVfsNode>>> e)
        {
            RaiseGetNodesResult(EventKeys.GetNodesCompleted, e);
        }

        /// <summary>
        /// The single requested path is translated only when the args are built.
        /// </summary>
        private void OnGetNodeStarting(object sender, StartingEventArgs<VfsPath> e)
        {
            LazyValue<StartingEventArgs<VfsPath>> args = new LazyValue<StartingEventArgs<VfsPath>>(() =>
                new StartingEventArgs<VfsPath>(ToAliasPath(e.Value)));
            RaiseEvent(EventKeys.GetNodeStarting, args, CreateCancelPropagation(e, args));
        }

        private void OnGetNodeCompleting(object sender, CompletedEventArgs<Pair<VfsPath, IVfsNode>> e)
        {
            RaiseGetNodeResult(EventKeys.GetNodeCompleting, e);
        }

        /// <summary>
        /// Both the path and the found node are translated when the args are built; a replaced
        /// value is copied back by the result propagation.
        /// </summary>
        private void RaiseGetNodeResult(object key, CompletedEventArgs<Pair<VfsPath, IVfsNode>> e)
        {
            LazyValue<CompletedEventArgs<Pair<VfsPath, IVfsNode>>> args = new LazyValue<CompletedEventArgs<Pair<VfsPath, IVfsNode>>>(() =>
                new CompletedEventArgs<Pair<VfsPath, IVfsNode>>(TupleFactory.Create(ToAliasPath(e.Value.First), ToAliasNode(e.Value.Second))));
            RaiseEvent(key, args, CreateResultPropagation(e, args));
        }

        private void OnGetNodeCompleted(object sender, CompletedEventArgs<Pair<VfsPath, IVfsNode>> e)
        {
            RaiseGetNodeResult(EventKeys.GetNodeCompleted, e);
        }

        private void OnExistsStarting(object sender, StartingEventArgs<IVfsNode> e)
        {
            RaiseNodeStarting(EventKeys.ExistsStarting, e);
        }

        private void OnExistsCompleting(object sender, CompletedEventArgs<Pair<IVfsNode, bool>> e)
        {
            RaiseExistsResult(EventKeys.ExistsCompleting, e);
        }

        /// <summary>
        /// Produces the same shape as RaiseNodeValueResult with a bool value: the node is
        /// translated and the existence flag kept.
        /// </summary>
        private void RaiseExistsResult(object key, CompletedEventArgs<Pair<IVfsNode, bool>> e)
        {
            LazyValue<CompletedEventArgs<Pair<IVfsNode, bool>>> args = new LazyValue<CompletedEventArgs<Pair<IVfsNode, bool>>>(() =>
            {
                IVfsNode node = e.Value.First;
                return new CompletedEventArgs<Pair<IVfsNode, bool>>(TupleFactory.Create(ToAliasNode(node), e.Value.Second));
            });
            RaiseEvent(key, args, CreateResultPropagation(e, args));
        }

        private void OnExistsCompleted(object sender, CompletedEventArgs<Pair<IVfsNode, bool>> e)
        {
            RaiseExistsResult(EventKeys.ExistsCompleted, e);
        }

        private void OnCreateStarting(object sender, StartingEventArgs<IVfsNode> e)
        {
            RaiseNodeStarting(EventKeys.CreateStarting, e);
        }

        private void OnCreateCompleting(object sender, CompletedEventArgs<IVfsNode> e)
        {
            RaiseCreateResult(EventKeys.CreateCompleting, e);
        }

        /// <summary>
        /// Shared by CreateCompleting and CreateCompleted; the created node is wrapped when the
        /// args are built.
        /// </summary>
        private void RaiseCreateResult(object key, CompletedEventArgs<IVfsNode> e)
        {
            LazyValue<CompletedEventArgs<IVfsNode>> args = new LazyValue<CompletedEventArgs<IVfsNode>>(() =>
                new CompletedEventArgs<IVfsNode>(ToAliasNode(e.Value)));
            RaiseEvent(key, args, CreateResultPropagation(e, args));
        }

        private void OnCreateCompleted(object sender, CompletedEventArgs<IVfsNode> e)
        {
            RaiseCreateResult(EventKeys.CreateCompleted, e);
        }

        /// <summary>
        /// The new name is kept as given while the node is wrapped; canceling the relayed args
        /// cancels the inner rename.
        /// </summary>
        private void OnRenameStarting(object sender, StartingEventArgs<Pair<string, IVfsNode>> e)
        {
            LazyValue<StartingEventArgs<Pair<string, IVfsNode>>> args = new LazyValue<StartingEventArgs<Pair<string, IVfsNode>>>(() =>
            {
                IVfsNode node = e.Value.Second;
                IVfsNode aliasNode = ToAliasNode(node);
                return new StartingEventArgs<Pair<string, IVfsNode>>(TupleFactory.Create(e.Value.First, aliasNode));
            });
            RaiseEvent(EventKeys.RenameStarting, args, CreateCancelPropagation(e, args));
        }

        /// <summary>
        /// Mirrors OnRenameStarting for the completing stage, with result propagation instead of
        /// cancel propagation.
        /// </summary>
        private void OnRenameCompleting(object sender, CompletedEventArgs<Pair<string, IVfsNode>> e)
        {
            LazyValue<CompletedEventArgs<Pair<string, IVfsNode>>> args = new LazyValue<CompletedEventArgs<Pair<string, IVfsNode>>>(() =>
            {
                IVfsNode node = e.Value.Second;
                IVfsNode aliasNode = ToAliasNode(node);
                return new CompletedEventArgs<Pair<string, IVfsNode>>(TupleFactory.Create(e.Value.First, aliasNode));
            });
            RaiseEvent(EventKeys.RenameCompleting, args, CreateResultPropagation(e, args));
        }

        private void OnRenameCompleted(object sender, CompletedEventArgs<Pair<IVfsNode, IVfsNode>> e)
        {
            RaiseNodePairResult(EventKeys.RenameCompleted, e);
        }

        private void OnGetPathStarting(object sender, StartingEventArgs<IVfsNode> e)
        {
            RaiseNodeStarting(EventKeys.GetPathStarting, e);
        }

        /// <summary>
        /// Passes null for the callback because, with the default CreateLazy, subscribers already
        /// act on the inner args object.
        /// </summary>
        private void OnGetPathCompleting(object sender, CompletedEventArgs<Pair<IVfsNode, VfsPath>> e)
        {
            LazyValue<CompletedEventArgs<Pair<IVfsNode, VfsPath>>> args = CreateLazy(e);
            RaiseEvent(EventKeys.GetPathCompleting, args, null);
        }

        /// <summary>
        /// Only the path half of the pair is translated; the node half is passed as reported.
        /// </summary>
        private void OnGetPathCompleted(object sender, CompletedEventArgs<Pair<IVfsNode, VfsPath>> e)
        {
            LazyValue<CompletedEventArgs<Pair<IVfsNode, VfsPath>>> args = new LazyValue<CompletedEventArgs<Pair<IVfsNode, VfsPath>>>(() =>
                new CompletedEventArgs<Pair<IVfsNode, VfsPath>>(TupleFactory.Create(e.Value.First, ToAliasPath(e.Value.Second))));
            RaiseEvent(EventKeys.GetPathCompleted, args, CreateResultPropagation(e, args));
        }

        private void OnCopyStarting(object sender, StartingEventArgs<Pair<IVfsNode, IVfsNode>> e)
        {
            RaiseNodePairStarting(EventKeys.CopyStarting, e);
        }

        /// <summary>
        /// Both nodes are read from the inner args immediately, while their wrapping waits until
        /// the args are built.
        /// </summary>
        private void RaiseNodePairStarting(object key, StartingEventArgs<Pair<IVfsNode, IVfsNode>> e)
        {
            IVfsNode first = e.Value.First;
            IVfsNode second = e.Value.Second;
            LazyValue<StartingEventArgs<Pair<IVfsNode, IVfsNode>>> args = new LazyValue<StartingEventArgs<Pair<IVfsNode, IVfsNode>>>(() =>
            {
                IVfsNode aliasFirst = ToAliasNode(first);
                IVfsNode aliasSecond = ToAliasNode(second);
                return new StartingEventArgs<Pair<IVfsNode, IVfsNode>>(TupleFactory.Create(aliasFirst, aliasSecond));
            });
            RaiseEvent(key, args, CreateCancelPropagation(e, args));
        }

        /// <summary>
        /// The path and both nodes are captured first; the path goes through ToAliasPath and the
        /// nodes through ToAliasNode when the args are built.
        /// </summary>
        private void OnCopyCompleting(object sender, CompletedEventArgs<Triple<VfsPath, IVfsNode, IVfsNode>> e)
        {
            IVfsNode second = e.Value.Second;
            IVfsNode third = e.Value.Third;
            VfsPath path = e.Value.First;
            LazyValue<CompletedEventArgs<Triple<VfsPath, IVfsNode, IVfsNode>>> args = new LazyValue<CompletedEventArgs<Triple<VfsPath, IVfsNode, IVfsNode>>>(() =>
            {
                IVfsNode aliasSecond = ToAliasNode(second);
                IVfsNode aliasThird = ToAliasNode(third);
                return new CompletedEventArgs<Triple<VfsPath, IVfsNode, IVfsNode>>(TupleFactory.Create(ToAliasPath(path), aliasSecond, aliasThird));
            });
            RaiseEvent(EventKeys.CopyCompleting, args, CreateResultPropagation(e, args));
        }

        private void OnCopyCompleted(object sender, CompletedEventArgs<Pair<IVfsNode, IVfsNode>> e)
        {
            RaiseNodePairResult(EventKeys.CopyCompleted, e);
        }

        private void OnMoveStarting(object sender, StartingEventArgs<Pair<IVfsNode, IVfsNode>> e)
        {
            RaiseNodePairStarting(EventKeys.MoveStarting, e);
        }

        private void OnMoveCompleting(object sender, CompletedEventArgs<Pair<IVfsNode, IVfsNode>> e)
        {
            RaiseNodePairResult(EventKeys.MoveCompleting, e);
        }

        private void OnMoveCompleted(object sender, CompletedEventArgs<Pair<IVfsNode, IVfsNode>> e)
        {
            RaiseNodePairResult(EventKeys.MoveCompleted, e);
        }

        private void OnDeleteStarting(object sender, StartingEventArgs<IVfsNode> e)
        {
            RaiseNodeStarting(EventKeys.DeleteStarting, e);
        }

        private void OnDeleteCompleting(object sender, CompletedEventArgs<IVfsNode> e)
        {
            RaiseNodeResult(EventKeys.DeleteCompleting, e);
        }

        private void OnDeleteCompleted(object sender, CompletedEventArgs<IVfsNode> e)
        {
            RaiseNodeResult(EventKeys.DeleteCompleted, e);
        }

        private void OnSaveContentStarting(object sender, StartingEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeContent>> e)
        {
            RaiseNodeValueStarting<Rebex.IO.FileSystem.NodeContent>(EventKeys.SaveContentStarting, e);
        }

        private void OnSaveContentCompleting(object sender, CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeContent>> e)
        {
            RaiseNodeValueResult<Rebex.IO.FileSystem.NodeContent>(EventKeys.SaveContentCompleting, e, null);
        }

        private void OnSaveContentCompleted(object sender, CompletedEventArgs<IVfsNode> e)
        {
            RaiseNodeResult(EventKeys.SaveContentCompleted, e);
        }

        private void OnSetAttributesStarting(object sender, StartingEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeAttributes>> e)
        {
            RaiseNodeValueStarting<Rebex.IO.FileSystem.NodeAttributes>(EventKeys.SetAttributesStarting, e);
        }

        private void OnSetAttributesCompleting(object sender, CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeAttributes>> e)
        {
            RaiseNodeValueResult<Rebex.IO.FileSystem.NodeAttributes>(EventKeys.SetAttributesCompleting, e, null);
        }

        private void OnSetAttributesCompleted(object sender, CompletedEventArgs<IVfsNode> e)
        {
            RaiseNodeResult(EventKeys.SetAttributesCompleted, e);
        }

        private void OnGetPropertyStarting(object sender, StartingEventArgs<Pair<IVfsNode, string>> e)
        {
            RaiseNodeValueStarting<string>(EventKeys.GetPropertyStarting, e);
        }

        private void OnGetPropertyCompleting(object sender, CompletedEventArgs<Triple<IVfsNode, string, object>> e)
        {
            RaiseNodeTripleResult<string, object>(EventKeys.GetPropertyCompleting, e);
        }

        private void OnGetPropertyCompleted(object sender, CompletedEventArgs<Triple<IVfsNode, string, object>> e)
        {
            RaiseNodeTripleResult<string, object>(EventKeys.GetPropertyCompleted, e);
        }

        private void OnSetPropertyStarting(object sender, StartingEventArgs<Triple<IVfsNode, string, object>> e)
        {
            RaiseNodeTripleStarting<string, object>(EventKeys.SetPropertyStarting, e);
        }

        private void OnSetPropertyCompleting(object sender, CompletedEventArgs<Triple<IVfsNode, string, object>> e)
        {
            RaiseNodeTripleResult<string, object>(EventKeys.SetPropertyCompleting, e);
        }

        /// <summary>
        /// The pair holds a node and a property name, so the generic result helper is used with
        /// string as the value type.
        /// </summary>
        private void OnSetPropertyCompleted(object sender, CompletedEventArgs<Pair<IVfsNode, string>> e)
        {
            RaiseNodeValueResult<string>(EventKeys.SetPropertyCompleted, e, null);
        }

        private void OnSetTimeInfoStarting(object sender, StartingEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeTimeInfo>> e)
        {
            RaiseNodeValueStarting<Rebex.IO.FileSystem.NodeTimeInfo>(EventKeys.SetTimeInfoStarting, e);
        }

        private void OnSetTimeInfoCompleting(object sender, CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeTimeInfo>> e)
        {
            RaiseNodeValueResult<Rebex.IO.FileSystem.NodeTimeInfo>(EventKeys.SetTimeInfoCompleting, e, null);
        }

        private void OnSetTimeInfoCompleted(object sender, CompletedEventArgs<IVfsNode> e)
        {
            RaiseNodeResult(EventKeys.SetTimeInfoCompleted, e);
        }

        private void OnGetLengthStarting(object sender, StartingEventArgs<IVfsNode> e)
        {
            RaiseNodeStarting(EventKeys.GetLengthStarting, e);
        }

        private void OnGetLengthCompleting(object sender, CompletedEventArgs<Pair<IVfsNode, long>> e)
        {
            RaiseNodeValueResult<long>(EventKeys.GetLengthCompleting, e, null);
        }

        private void OnGetLengthCompleted(object sender, CompletedEventArgs<Pair<IVfsNode, long>> e)
        {
            RaiseNodeValueResult<long>(EventKeys.GetLengthCompleted, e, null);
        }

        private void OnGetAttributesStarting(object sender, StartingEventArgs<IVfsNode> e)
        {
            RaiseNodeStarting(EventKeys.GetAttributesStarting, e);
        }

        private void OnGetAttributesCompleting(object sender, CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeAttributes>> e)
        {
            RaiseNodeValueResult<Rebex.IO.FileSystem.NodeAttributes>(EventKeys.GetAttributesCompleting, e, null);
        }

        private void OnGetAttributesCompleted(object sender, CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeAttributes>> e)
        {
            RaiseNodeValueResult<Rebex.IO.FileSystem.NodeAttributes>(EventKeys.GetAttributesCompleted, e, null);
        }

        private void OnGetTimeInfoStarting(object sender, StartingEventArgs<IVfsNode> e)
        {
            RaiseNodeStarting(EventKeys.GetTimeInfoStarting, e);
        }

        private void OnGetTimeInfoCompleting(object sender, CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeTimeInfo>> e)
        {
            RaiseNodeValueResult<Rebex.IO.FileSystem.NodeTimeInfo>(EventKeys.GetTimeInfoCompleting, e, null);
        }

        private void OnGetTimeInfoCompleted(object sender, CompletedEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeTimeInfo>> e)
        {
            RaiseNodeValueResult<Rebex.IO.FileSystem.NodeTimeInfo>(EventKeys.GetTimeInfoCompleted, e, null);
        }

        private void OnGetChildrenStarting(object sender, StartingEventArgs<IVfsNode> e)
        {
            RaiseNodeStarting(EventKeys.GetChildrenStarting, e);
        }

        private void OnGetChildrenCompleting(object sender, CompletedEventArgs<Triple<IVfsNode, Rebex.IO.FileSystem.NodeType, IEnumerable<IVfsNode>>> e)
        {
            RaiseGetChildrenResult(EventKeys.GetChildrenCompleting, e);
        }

        /// <summary>
        /// The node type filter passes through untouched; the children are copied into an array
        /// when the args are built, so subscribers get a fixed collection, and a null child
        /// sequence stays null.
        /// </summary>
        private void RaiseGetChildrenResult(object key, CompletedEventArgs<Triple<IVfsNode, Rebex.IO.FileSystem.NodeType, IEnumerable<IVfsNode>>> e)
        {
            LazyValue<CompletedEventArgs<Triple<IVfsNode, Rebex.IO.FileSystem.NodeType, IEnumerable<IVfsNode>>>> args = new LazyValue<CompletedEventArgs<Triple<IVfsNode, Rebex.IO.FileSystem.NodeType, IEnumerable<IVfsNode>>>>(() =>
            {
                IVfsNode parent = e.Value.First;
                IVfsNode aliasParent = ToAliasNode(parent);
                IEnumerable<IVfsNode> aliasChildren = e.Value.Third == null ? null : EnumerableHelper.ToArray(EnumerableHelper.Select<IVfsNode, IVfsNode>(e.Value.Third, ToAliasNode));
                return new CompletedEventArgs<Triple<IVfsNode, Rebex.IO.FileSystem.NodeType, IEnumerable<IVfsNode>>>(TupleFactory.Create(aliasParent, e.Value.Second, aliasChildren));
            });
            RaiseEvent(key, args, CreateResultPropagation(e, args));
        }

        private void OnGetChildrenCompleted(object sender, CompletedEventArgs<Triple<IVfsNode, Rebex.IO.FileSystem.NodeType, IEnumerable<IVfsNode>>> e)
        {
            RaiseGetChildrenResult(EventKeys.GetChildrenCompleted, e);
        }

        private void OnGetContentStarting(object sender, StartingEventArgs<Pair<IVfsNode, Rebex.IO.FileSystem.NodeContentParameters>> e)
        {
            RaiseNodeValueStarting<Rebex.IO.FileSystem.NodeContentParameters>(EventKeys.GetContentStarting, e);
        }

        private void OnGetContentCompleting(object sender, CompletedEventArgs<Triple<IVfsNode, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>> e)
        {
            RaiseNodeTripleResult<Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>(EventKeys.GetContentCompleting, e);
        }

        private void OnGetContentCompleted(object sender, CompletedEventArgs<Triple<IVfsNode, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>> e)
        {
            RaiseNodeTripleResult<Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>(EventKeys.GetContentCompleted, e);
        }

        /// <summary>
        /// A node counts as detached when its provider's protocol equals a fixed marker string;
        /// WrapNode leaves such nodes unwrapped.
        /// </summary>
        private static bool IsDetached(IVfsNode node)
        {
            return node.Provider.Protocol == "!!DETACHED!!";
        }

        /// <summary>
        /// Relays the inner args object itself with no translation and no propagation callback,
        /// since any change a subscriber makes already lands on that object.
        /// </summary>
        private void OnNotifying(object sender, StartingEventArgs<object> e)
        {
            RaiseEvent(EventKeys.Notifying, new LazyValue<StartingEventArgs<object>>(() => e), null);
        }
    }
}
