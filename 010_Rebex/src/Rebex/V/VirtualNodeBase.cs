/*
 * Base class for virtual file-system nodes, holding each node's name, type, parent and provider
 * and routing most operations to that provider. Attributes and time info are read and written
 * through one of two shared, stateless snapshot strategies. The loading snapshot keeps values in
 * the node's own holders and options, while the provider snapshot goes to the provider. A non-root
 * node starts on the loading snapshot and switches to the provider snapshot once it exists there
 * or is deleted, and it then stays there. Parent and provider live in one immutable record swapped
 * by compare-and-exchange, so a detached node can leave the placeholder parent only once. Provider
 * callbacks clear the cached path or re-pick the snapshot.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

using Rebex.IO.FileSystem;

#endregion

// ReSharper disable once CheckNamespace
namespace Rebex.V
{
	internal abstract class VirtualNodeBase : IVfsNode, IEnumerable<IVfsNode>, INodeStateListener, IQuerySnapshotEntry
	{
		public const string InvalidNodeTypeMessage = "Invalid node type";

		/// <summary>
		/// These are the attribute ids that both snapshots handle themselves; any other id goes to
		/// the provider's store or to the node's Options.
		/// </summary>
		private const string NodeAttributesKey = "___Rebex.Vfs_Attributes___";
		private const string NodeTimeInfoKey   = "___Rebex.Vfs____DateTimeInfo";

		#region Private fields

		/// <summary>
		/// Local copies of attributes and time info, used while the loading snapshot is active; the
		/// path holder starts empty and is filled lazily from the provider.
		/// </summary>
		private readonly GenericValueHolder<NodeAttributes>  _loadingAttributesHolder;
		private readonly bool                                _isRootDiretory;
		private readonly string                              _nodeName;
		private readonly GenericValueHolder<VirtualPath>     _nodeVirtualPath;
		private readonly GenericValueHolder<NodeTimeInfo>    _nodeTimeInfo;
		private readonly NodeType                            _type;
		/// <summary>
		/// Always one of the two static snapshots; _needUpdateQuerySnapshot makes the next read
		/// through CurrentQuerySnapshot choose between them.
		/// </summary>
		private          IQuerySnapshot                      _querySnapshot;
		private          bool                                _needUpdateQuerySnapshot;
		private          bool                                _isDeleted;
		/// <summary>
		/// Only ever replaced as a whole, so the provider and the parent change together.
		/// </summary>
		private          ParentData                          _parent;
		private          ItemOptions                         _itemOptions;
		private          object                              _context;

		#endregion

		protected abstract IVfsNode CreateNewNodeFromThis(IDirectory parent);

		#region VirtualNodeBase

		/// <summary>
		/// Provider choice: the given one, else the parent's when a parent was passed, else a new
		/// POSIX provider. For example, a node built with neither a parent nor a provider gets a
		/// fresh POSIX provider and the root placeholder as parent, so it starts detached.
		/// </summary>
		protected VirtualNodeBase(string nodeName, NodeType nodeType, IVfsNode parentNode, IVirtualFileSystemProvider fsProvider, NodeAttributes attributes = null, bool isRootDirectory = false, NodeTimeInfo nodeTimeInfo = null, object context = null)
		{
			if (nodeType == 0)
			{
				throw new ArgumentException(InvalidNodeTypeMessage, nameof(nodeType));
			}

			// The name is checked against the given provider's separator, or an empty separator if
			// there is none, before the fallback provider is chosen.
			string separator = fsProvider != null ? fsProvider.Separator : null;

			if (separator == null)
			{
				separator = string.Empty;
			}

			if (!PathUtils.IsValid(nodeName, separator))
			{
				throw new ArgumentException(nodeName, nameof(nodeName));
			}

			// A missing parent becomes the shared root placeholder, which marks the node as
			// detached; a wrapped parent is unwrapped first.
			var node = parentNode ?? VfsRootNode.Singleton;
			var targetParent = NodeUtils.Unwrap(node);

			var provider = fsProvider; 

			if (provider == null)
			{
				provider = parentNode != null ? targetParent.FsProvider : null;

				if (provider == null)
				{
					provider = new PosixVirtualFileSystemProvider();
				}
			}

			var actualProvider = provider;

			_loadingAttributesHolder = new GenericValueHolder<NodeAttributes>(attributes ?? new NodeAttributes(FileAttributes.Normal));
			_type = nodeType;
			_nodeName = nodeName;

			_isRootDiretory = isRootDirectory;
			Context = context;

			// A root is forced to be a directory with no parent, so for a root Parent returns
			// null.
			if (_isRootDiretory)
			{
				_type = NodeType.Directory;
				targetParent = null;
			}

			// _parent is still null here, so the exchange with expected null succeeds.
			TrySetParentData(new ParentData(actualProvider, targetParent), null);

			if (nodeTimeInfo == null)
			{
				nodeTimeInfo = new NodeTimeInfo(null, null, null);
			}

			_nodeTimeInfo    = new GenericValueHolder<NodeTimeInfo>(nodeTimeInfo);
			_nodeVirtualPath = new GenericValueHolder<VirtualPath>(VirtualPath.Empty);

			_needUpdateQuerySnapshot = true;
			_isDeleted = false;

			Options = new ItemOptions();
		}

		#endregion


		/// <summary>
		/// A non-root node clears the flag after choosing, and re-picks later only on state
		/// callbacks and Delete; a root never clears it, so every read refreshes again.
		/// </summary>
		protected IQuerySnapshot CurrentQuerySnapshot
		{
			get
			{
				if (_needUpdateQuerySnapshot)
				{
					RefreshQuerySnapshot();
				}

				return _querySnapshot;
			}
		}


		public ItemOptions Options
		{
			get { return _itemOptions; }
			set { _itemOptions = value; }
		}


		#region INodeStateListener

		/// <summary>
		/// Setting the deleted flag before refreshing makes RefreshQuerySnapshot choose the
		/// provider snapshot even though the node no longer exists.
		/// </summary>
		void INodeStateListener.OnDeleted()
		{
			OnDeleting();
			_isDeleted = true;
			RefreshQuerySnapshot();
		}


		void INodeStateListener.OnChanged()
		{
			OnChanging();
			RefreshQuerySnapshot();
		}


		void INodeStateListener.OnProviderChanged(IVirtualFileSystemProvider fsProvider)
		{
			ChangeFsProvider(fsProvider);
		}


		/// <summary>
		/// Only the cached path is cleared; the next VirtualPath read asks the provider again.
		/// </summary>
		void INodeStateListener.OnPathChanged()
		{
			OnPathChanging();
			_nodeVirtualPath.Reset(VirtualPath.Empty);
		}

		#endregion


		#region IVfsNode Members

		public IVirtualFileSystemProvider FsProvider
		{
			get { return GetFsProvider(); }
		}


		public NodeAttributes Attributes
		{
			get { return ((IAttributeStore)CurrentQuerySnapshot).GetAttribute<NodeAttributes>(this, NodeAttributesKey); }
		}


		public string FullPath
		{
			get { return VirtualPath.Path; }
		}


		/// <summary>
		/// Cached after the first provider lookup; an empty value means the path is not yet
		/// resolved.
		/// </summary>
		public VirtualPath VirtualPath
		{
			get
			{
				if (!_nodeVirtualPath.Value.IsEmpty)
				{
					return _nodeVirtualPath.Value;
				}

				VirtualPath nodeVirtualPath = FsProvider.GetVirtualPath(this);
				SetVirtualPath(nodeVirtualPath);
				return _nodeVirtualPath.Value;
			}
		}


		public bool IsMissing
		{
			get
			{
				return !Exists();
			}
		}


		public bool IsDirectory
		{
			get { return (Type & NodeType.Directory) != 0; }
		}


		public bool IsFile
		{
			get { return (Type & NodeType.File) != 0; }
		}


		public bool IsSpecialNode
		{
			get { return (Type & (NodeType)8) != 0; }
		}


		public bool IsRootDirectory
		{
			get { return _isRootDiretory; }
		}


		public long Length
		{
			get { return FsProvider.GetLength(this); }
		}


		public string Name
		{
			get { return _nodeName; }
		}


		public NodeTimeInfo TimeInfo
		{
			get { return ((IAttributeStore)CurrentQuerySnapshot).GetAttribute<NodeTimeInfo>(this, NodeTimeInfoKey); }
		}


		public IVfsNode Parent
		{
			get { return GetParentData().ParentNode; }
		}



		public string Separator
		{
			get { return FsProvider.Separator; }
		}



		public NodeType Type
		{
			get { return _type; }
		}



		public object Context
		{
			get { return _context; }
			set { _context = value; }
		}



		/// <summary>
		/// Detached nodes are rejected; otherwise the parent and this node go to the provider's
		/// SubmitChildNode, whose result is returned after the snapshot is picked again.
		/// </summary>
		public IVfsNode Delete()
		{
			if (IsDetached())
			{
				throw new FileSystemException("Operation on detached (lazy) node is not valid.");
			}

			var result = FsProvider.SubmitChildNode(Parent, this);
			RefreshQuerySnapshot();
			return result;
		}



		public IVfsNode GetTopParent()
		{
			return FsProvider.GetTopParent(this);
		}



		/// <summary>
		/// A detached node never exists and a root always does; any other node is checked by the
		/// provider, which must implement INodeExistenceProvider or the cast throws.
		/// </summary>
		public bool Exists()
		{
			if (IsDetached())
			{
				return false;
			}

			return IsRootDirectory || ((INodeExistenceProvider)FsProvider).Exists(this);
		}



		/// <summary>
		/// When TryAttachToParent succeeds (the node was detached, or already sits under that
		/// parent), the same instance is returned with its path cache cleared; otherwise a copy is
		/// built under the parent.
		/// </summary>
		public IVfsNode AttachToParent(IDirectory parent)
		{
			if (TryAttachToParent(parent))
			{
				ResetVirtualPath();
				return this;
			}

			return CreateNewNodeFromThis(parent) as VirtualNodeBase;
		}



		public NodeContent Open(NodeContentParameters contentParameters)
		{
			return FsProvider.SubmitNodeOpen(this, contentParameters);
		}



		public IVfsNode CreateDirectory(IVfsNode directoryNode)
		{
			return FsProvider.SubmitCreateDirectory(this, directoryNode);
		}



		public IVfsNode CreateFile(IVfsNode fileNode)
		{
			return FsProvider.SubmitCreateFile(this, fileNode);
		}



		public IVfsNode Move(string newPath)
		{
			return FsProvider.SubmitMove(this, newPath);
		}



		/// <summary>
		/// Reading CurrentQuerySnapshot first may pick the snapshot. When the check passes, the
		/// value is also stored in the node's local holders, then written through the current
		/// snapshot. The loading snapshot returns the node itself, and the provider snapshot
		/// returns the provider's result.
		/// </summary>
		public IVfsNode SetAttributes(NodeAttributes attributes)
		{
			if (IsSnapshotCurrent())
			{
				LoadingSnapshot.SetNodeAttribute(this, NodeAttributesKey, attributes);
			}

			return CurrentQuerySnapshot.SetNodeAttribute(this, NodeAttributesKey, attributes);
		}



		public IVfsNode SetContent(NodeContent nodeContent)
		{
			return FsProvider.SubmitSetContent(this, nodeContent);
		}



		public IVfsNode SetTimeInfo(NodeTimeInfo timeInfo)
		{
			if (IsSnapshotCurrent())
			{
				LoadingSnapshot.SetNodeAttribute(this, NodeTimeInfoKey, timeInfo);
			}

			return CurrentQuerySnapshot.SetNodeAttribute(this, NodeTimeInfoKey, timeInfo);
		}



		/// <summary>
		/// Pre-order depth-first walk in which the visitor sees a node before its children. A false
		/// from the visitor stops the walk, and All short-circuits, so the remaining siblings are
		/// skipped. A node with no children returns the visitor's result.
		/// </summary>
		public bool EnumerateChildNodes(Func<IVfsNode, bool> visitor)
		{
			if (visitor == null)
			{
				throw new ArgumentNullException(nameof(visitor));
			}

			if (!visitor(this))
			{
				return false;
			}

			var children = GetChildNodes();

			return children.All(c => c.EnumerateChildNodes(visitor));
		}



		public IEnumerable<IVfsNode> GetChildNodes()
		{
			// The unchecked cast of -1 gives a mask with every bit set, which is passed as the
			// type filter.
			return FsProvider.GetChildNodes<IVfsNode>(this, unchecked((NodeType)(-1)));
		}



		public IEnumerable<IVfsNode> GetChildNodes(NodeType type)
		{
			return FsProvider.GetChildNodes<IVfsNode>(this, type);
		}



		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}


		public IEnumerator<IVfsNode> GetEnumerator()
		{
			return GetChildNodes().GetEnumerator();
		}

		#endregion

		#region IQuerySnapshotEntry

		/// <summary>
		/// Unlike VirtualPath, a cache miss here resolves the path through NodePathResolver without
		/// storing it.
		/// </summary>
		VirtualPath IQuerySnapshotEntry.GetCurrentPath()
		{
			VirtualPath path = _nodeVirtualPath.Value;

			if (!path.IsEmpty)
			{
				return path;
			}

			return NodePathResolver.Resolve(this);
		}


		IAttributeStore IQuerySnapshotEntry.LoadingAttributes
		{
			get { return (IAttributeStore)LoadingSnapshot; }
		}


		IVfsNode IQuerySnapshotEntry.GetNode()
		{
			return this;
		}


		IVfsNode IQuerySnapshotEntry.GetOwner()
		{
			return this;
		}

		#endregion

		#region Overrides
		/// <summary>
		/// Nodes are equal when their paths match and their attributes and time info, each read
		/// through that node's own snapshot, are equal. GetHashCode uses only the path, which
		/// agrees with this because equal nodes share a path.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}

			if (ReferenceEquals(this, obj))
			{
				return true;
			}

			var other = obj as VirtualNodeBase;

			return other != null && EqualsInternal(other);
		}


		public override int GetHashCode()
		{
			return VirtualPath.GetHashCode();
		}


		public override string ToString()
		{
			return StringHelper.Format("Path: {0}, Type: {1}", new object[] { VirtualPath, Type });
		}
		#endregion


		protected virtual void OnPathChanging()
		{
		}


		protected virtual void OnDeleting()
		{
		}


		#region Helpers
		/// <summary>
		/// Keeps the parent and swaps only the provider; if _parent changed in the meantime the
		/// exchange fails and nothing is replaced, but the cached path is cleared either way.
		/// </summary>
		protected virtual void ChangeFsProvider(IVirtualFileSystemProvider fsProvider)
		{
			var parent = GetParentData();
			ParentData targetParent = new ParentData(fsProvider, parent.ParentNode);

			TrySetParentData(targetParent, parent);

			ResetVirtualPath();
		}



		/// <summary>
		/// A node under a real parent counts as attached only if it is asked for that same parent,
		/// compared with Equals. A detached node takes the new parent and that parent's provider in
		/// one exchange. On success, the provider it had while detached is disposed, so that
		/// provider must implement IDisposable; losing the race returns false.
		/// </summary>
		protected virtual bool TryAttachToParent(IVfsNode node)
		{
			var parentData = GetParentData();

			if (!ReferenceEquals(parentData.ParentNode, VfsRootNode.Singleton))
			{
				return parentData.ParentNode.Equals(node);
			}

			var targetParent = new ParentData(node.FsProvider, node);
			var replaceResult = TrySetParentData(targetParent, parentData);

			if (replaceResult)
			{
				((IDisposable)parentData.FsProvider).Dispose();
			}

			return replaceResult;
		}

		protected bool EqualsInternal(VirtualNodeBase other)
		{
			if (this.VirtualPath.Equals(other.VirtualPath))
			{
				return this.Attributes.Equals(other.Attributes) && this.TimeInfo.Equals(other.TimeInfo);
			}

			return false;
		}

		#endregion

		protected virtual void OnChanging()
		{
		}


		private void SetVirtualPath(VirtualPath path)
		{
			_nodeVirtualPath.Set(path);
		}


		/// <summary>
		/// CurrentQuerySnapshot may refresh first, so this compares the snapshot after any refresh
		/// with the field.
		/// </summary>
		private bool IsSnapshotCurrent()
		{
			return ReferenceEquals(CurrentQuerySnapshot, _querySnapshot);
		}


		/// <summary>
		/// Swaps only when _parent still holds expected, and reports whether the swap took place.
		/// </summary>
		private bool TrySetParentData(ParentData newData, ParentData expected)
		{
			ParentData previous = Interlocked.CompareExchange<ParentData>(ref _parent, newData, expected);
			return ReferenceEquals(previous, expected);
		}


		/// <summary>
		/// The exchange runs only when _parent is EmptyParentData and then writes that same value
		/// back, so _parent is never changed; the call serves as an atomic read.
		/// </summary>
		private ParentData GetParentData()
		{
			return Interlocked.CompareExchange<ParentData>(ref _parent, EmptyParentData, EmptyParentData);
		}


		/// <summary>
		/// A root always uses the loading snapshot, and a non-root node already on the provider
		/// snapshot keeps it. Otherwise, a node that is not deleted but missing in the provider
		/// gets the loading snapshot, such as a freshly built detached node. An existing or deleted
		/// node gets the provider snapshot.
		/// </summary>
		private void RefreshQuerySnapshot()
		{
			IQuerySnapshot current = _querySnapshot;

			if (IsRootDirectory)
			{
				TrySetQuerySnapshot(LoadingSnapshot, current);
				return;
			}

			if (ReferenceEquals(current, ProviderSnapshot))
			{
				return;
			}

			IQuerySnapshot next;

			if (!_isDeleted && !Exists())
			{
				next = LoadingSnapshot;
			}
			else
			{
				next = ProviderSnapshot;
			}

			TrySetQuerySnapshot(next, current);

			_needUpdateQuerySnapshot = false;
		}


		/// <summary>
		/// A failed exchange is ignored, leaving whatever snapshot another thread stored.
		/// </summary>
		private void TrySetQuerySnapshot(IQuerySnapshot newSnapshot, IQuerySnapshot expected)
		{
			Interlocked.CompareExchange<IQuerySnapshot>(ref _querySnapshot, newSnapshot, expected);
		}


		private IVirtualFileSystemProvider GetFsProvider()
		{
			return GetParentData().FsProvider;
		}


		/// <summary>
		/// A root's parent is null, so the IsRootDirectory test must run before Parent.Equals.
		/// </summary>
		private bool IsDetached()
		{
			return !IsRootDirectory && Parent.Equals(VfsRootNode.Singleton);
		}


		private void ResetVirtualPath()
		{
			_nodeVirtualPath.Reset((VirtualPath)string.Empty);
		}


		/// <summary>
		/// Both snapshots are shared by every node and hold no state of their own; all values live
		/// in each node or its provider.
		/// </summary>
		private static readonly ParentData EmptyParentData = new ParentData();
		private static readonly IQuerySnapshot LoadingSnapshot = new LoadingQuerySnapshot();
		private static readonly IQuerySnapshot ProviderSnapshot = new ProviderQuerySnapshot();

		/// <summary>
		/// Maps the two known ids to the provider's attribute and time-info methods, and any other
		/// id to the provider used as an IAttributeStore.
		/// </summary>
		private class ProviderQuerySnapshot : IQuerySnapshot, IAttributeStore
		{
			public T GetAttribute<T>(object instance, string attributeId)
			{
				var node = instance as VirtualNodeBase;
				return (T)GetAttributeInner<T>(node, attributeId);
			}

			public void SetAttribute<T>(object instance, string attributeId, T attribute)
			{
				SetAttributeInner(instance as IVfsNode, attributeId, attribute);
			}

			public IVfsNode SetNodeAttribute<T>(IVfsNode instance, string attributeId, T attribute)
			{
				return SetAttributeInner(instance, attributeId, attribute);
			}

			private static object GetAttributeInner<T>(IVfsNode node, string attributeId)
			{
				var provider = node.FsProvider;

				switch (attributeId)
				{
					case NodeAttributesKey:
						return provider.GetAttributes(node);
					case NodeTimeInfoKey:
						return provider.GetTimeInfo(node);
					default:
						return ((IAttributeStore)provider).GetAttribute<T>(node, attributeId);
				}
			}

			/// <summary>
			/// Known ids return the provider's result, while other ids go to the provider's generic
			/// store and return null.
			/// </summary>
			private IVfsNode SetAttributeInner(IVfsNode instance, string attributeId, object attribute)
			{
				var node     = instance as VirtualNodeBase;
				var provider = node.FsProvider;

				switch (attributeId)
				{
					case NodeAttributesKey:
						return provider.SetAttributes(instance, (NodeAttributes)attribute);
					case NodeTimeInfoKey:
						return provider.SetTimeInfo(instance, (NodeTimeInfo)attribute);
				}

				((IAttributeStore)provider).SetAttribute<object>(instance, attributeId, attribute);
				return null;
			}
		}

		/// <summary>
		/// Keeps values on the node itself: known ids in the unwrapped node's holders, other ids in
		/// the Options of the node as passed. An option that is not found yields default(T).
		/// </summary>
		private class LoadingQuerySnapshot : IQuerySnapshot, IAttributeStore
		{
			public T GetAttribute<T>(object instance, string attributeId)
			{
				var vfsNode                      = instance as IVfsNode;
				var node                         = NodeUtils.Unwrap(vfsNode) as VirtualNodeBase;
				object defaultValueReferenceType = default(T);

				switch (attributeId)
				{
					case NodeAttributesKey:
						defaultValueReferenceType = node._loadingAttributesHolder.Value;
						break;
					case NodeTimeInfoKey:
						defaultValueReferenceType = node._nodeTimeInfo.Value;
						break;
					default:
						var tuple = vfsNode.Options.TryGet(attributeId);
						defaultValueReferenceType = tuple.Item1 ? tuple.Item2 : defaultValueReferenceType;
						break;
				}

				return (T)defaultValueReferenceType;
			}

			public void SetAttribute<T>(object instance, string attributeId, T attribute)
			{
				SetAttributeInner(instance, attributeId, attribute);
			}

			public IVfsNode SetNodeAttribute<T>(IVfsNode instance, string attributeId, T attribute)
			{
				SetAttributeInner(instance, attributeId, attribute);
				return instance;
			}

			private void SetAttributeInner(object instance, string attributeId, object attribute)
			{
				var vfsNode = instance as IVfsNode;
				var node    = NodeUtils.Unwrap(vfsNode) as VirtualNodeBase;

				switch (attributeId)
				{
					case NodeAttributesKey:
						node._loadingAttributesHolder.Set((NodeAttributes)attribute);
						return;
					case NodeTimeInfoKey:
						node._nodeTimeInfo.Set((NodeTimeInfo)attribute);
						return;
				}

				vfsNode.Options.Set(attributeId, attribute);
			}
		}

		#region Internal Stuff

		/// <summary>
		/// Immutable pair of provider and parent; the setters are private and used only by the
		/// constructor, so swapping the reference replaces both at once.
		/// </summary>
		private class ParentData
		{
			IVirtualFileSystemProvider _fsProvider;

			IVfsNode _parentNode;

			public ParentData(IVirtualFileSystemProvider fsProvider, IVfsNode parent)
			{
				FsProvider = fsProvider;

				ParentNode = parent;
			}

			public ParentData()
				: this(null, null)
			{
			}

			public IVirtualFileSystemProvider FsProvider
			{
				get
				{
					return this._fsProvider;
				}
				private set
				{
					this._fsProvider = value;
				}
			}

			public IVfsNode ParentNode
			{
				get
				{
					return this._parentNode;
				}
				private set
				{
					this._parentNode = value;
				}
			}
		}
		#endregion
	}
}
