/*
 * Adapts a lazily built virtual file system to the node-based API. Each instance holds a factory
 * for an IVirtualFileSystemInternal and passes nearly every interface call and event subscription
 * straight to the object that factory yields. The static creation methods decide how that inner
 * file system is built: simple, composite, or from a read-only or read-write provider with an
 * optional read-only wrapper. They also decide which settings, drive name and provider go with it.
 * The public node methods turn NodePath and string paths into VirtualPath values under the inner
 * code name, query the inner file system and convert the VirtualNode results back into NodeBase
 * objects bound to this instance.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem.Notifications;

namespace Rebex.IO.FileSystem
{
	internal sealed class RFileSystem : FileSystemCore, IVirtualFileSystemInternal, IVirtualFileSystem, IPropertyAccessor, IVirtualNodeFactory, IDisposable, IVirtualNodeProvider, IFileSystemImplementor
	{
		/// <summary>
		/// Message of the FileSystemException that CreateRootDirectory throws when the provider's
		/// root factory returns null.
		/// </summary>
		internal const string RootDirectoryNullMessage = "Root directory is null. Method VirtualReadOnlyRFileSystemImplementor.CreateRootDirectory should return valid root.";
		internal const string SingleConversionMessage = "One of the methods ConvertToRFileSystem/CreateReadOnlyFileSystem must be called only once for every instance of the implementor.";
		/// <summary>
		/// Returned by ToString, so every instance prints the same fixed text whatever its drive
		/// code name is.
		/// </summary>
		private const string TypeName = "RFileSystem";

		/// <summary>
		/// Instance passed as the key to driveNameGenerator.GetName when a composite file system is
		/// created without a name; simpleNameKey plays the same part for simple ones.
		/// </summary>
		private static readonly CompositeNameKey compositeNameKey = new CompositeNameKey();
		private static readonly SimpleNameKey simpleNameKey = new SimpleNameKey();
		/// <summary>
		/// Static, so one generator is shared by every instance on every thread; it supplies the
		/// drive code name whenever the caller gives none.
		/// </summary>
		private static readonly INameGenerator driveNameGenerator = new NameGenerator();
		/// <summary>
		/// One slot per thread. CreateCore fills it before building a root directory and empties it
		/// afterwards, and the CurrentThreadRFileSystemNode getter also empties it on every read.
		/// </summary>
		private static readonly ThreadStaticValue<ThreadLocalWrapper> currentThreadRFileSystemNode = new ThreadStaticValue<ThreadLocalWrapper>();

		/// <summary>
		/// Per-instance key handed to OnceInvoker in Dispose, so the invoker's guard is tied to
		/// this object and not shared with other instances.
		/// </summary>
		private readonly Guid cookie = Guid.NewGuid();
		/// <summary>
		/// Filled only on first read of FileSystemNotifier; DisposeManagedResources checks it for
		/// null, so a notifier that was never requested is never created.
		/// </summary>
		private readonly LazyLoadingSlim<FileSystemNotifier> fileSystemNotifierLazyLoader = new LazyLoadingSlim<FileSystemNotifier>();
		private readonly LazyLoadingSlim<NodeBaseTypeInfo> nodeBaseTypeInfoLazyLoader = new LazyLoadingSlim<NodeBaseTypeInfo>();
		/// <summary>
		/// Wraps the factory that builds the inner file system; VFileSystem reads its Value, and
		/// every forwarding member goes through that property.
		/// </summary>
		private readonly LockableValue<IVirtualFileSystemInternal> lockableVfsProvider;
		private readonly LazyLoadingSlim<FileSystemProvider> fileSystemProviderLazyLoader = new LazyLoadingSlim<FileSystemProvider>();
		private FileSystemProviderSettings settings;

		/// <summary>
		/// Wraps the caller's factory so that each inner file system it returns gets
		/// CallerVFileSystem set to this RFileSystem before anything else sees it. A null
		/// fsProvider is replaced by an InternalFileSystemProvider bound to this instance.
		/// </summary>
		internal RFileSystem(Function<IVirtualFileSystemInternal> vfsProviderFunc, FileSystemProvider fsProvider)
		{
			// A null factory is rejected up front; a null fsProvider is allowed and gets a default
			// below.
			if (vfsProviderFunc == null)
				throw new ArgumentNullException(nameof (vfsProviderFunc));
			Function<IVirtualFileSystemInternal> vfsFactory = () =>
			{
				IVirtualFileSystemInternal vfs = vfsProviderFunc();
				((IVirtualFileSystem)vfs).CallerVFileSystem = this;
				return vfs;
			};
			// The wrapped factory, not vfsProviderFunc itself, is stored, so the CallerVFileSystem
			// assignment applies to whatever value lockableVfsProvider produces.
			this.lockableVfsProvider = new LockableValue<IVirtualFileSystemInternal>(vfsFactory);
			this.fileSystemProviderLazyLoader.SetValue(fsProvider ?? new InternalFileSystemProvider(new LockableValue<RFileSystem>(() => this)));
			// Starts from a clone of the defaults; the three-argument constructor overwrites this
			// after this body has run.
			this.Settings = FileSystemProviderSettings.Default.Clone();
		}

		/// <summary>
		/// Runs the two-argument constructor first, so the null check on settings happens only
		/// after the factory and provider are already stored; the stored value is a clone of the
		/// argument.
		/// </summary>
		internal RFileSystem(Function<IVirtualFileSystemInternal> vfsProviderFunc, FileSystemProvider fsProvider, FileSystemProviderSettings settings)
			: this(vfsProviderFunc, fsProvider)
		{
			if (settings == null)
				throw new ArgumentNullException(nameof (settings));
			Settings = settings.Clone();
		}

		/// <summary>
		/// Same value as the explicit IVirtualFileSystem.CodeName. GetVirtualPath uses it as the
		/// first part of every VirtualPath it builds, so paths always target the inner file
		/// system's own name.
		/// </summary>
		public string CodeName
		{
			get
			{
				return ((IVirtualFileSystem)VFileSystem).CodeName;
			}
		}

		/// <summary>
		/// Every forwarding member reads this, so the first access to any of them obtains the inner
		/// file system from lockableVfsProvider.
		/// </summary>
		internal IVirtualFileSystemInternal VFileSystem
		{
			get
			{
				return lockableVfsProvider.Value;
			}
		}

		/// <summary>
		/// Created on first read. The new notifier is passed to SetValue with the condition loaded
		/// == null, and the getter then returns the loader's Value rather than the local instance,
		/// so callers receive whatever notifier the loader holds.
		/// </summary>
		internal FileSystemNotifier FileSystemNotifier
		{
			get
			{
				if (fileSystemNotifierLazyLoader.Value == null)
				{
					FileSystemNotifier fileSystemNotifier = new FileSystemNotifier(this);
					fileSystemNotifierLazyLoader.SetValue(fileSystemNotifier, (loaded, toSet) => loaded == null);
				}
				return fileSystemNotifierLazyLoader.Value;
			}
		}

		/// <summary>
		/// Only the constructors assign it. Instances made through MakeRFileSystem, CreateSimple or
		/// MakeProtectedRFileSystem use the two-argument constructor and so carry a clone of
		/// FileSystemProviderSettings.Default.
		/// </summary>
		public FileSystemProviderSettings Settings
		{
			get
			{
				return settings;
			}
			private set
			{
				settings = value;
			}
		}

		/// <summary>
		/// Reading is destructive: the getter returns this thread's wrapper and resets the slot to
		/// null, so a second read on the same thread yields null until something sets it again.
		/// Other threads never see the value.
		/// </summary>
		internal static ThreadLocalWrapper CurrentThreadRFileSystemNode
		{
			get
			{
				ThreadLocalWrapper threadLocalWrapper = currentThreadRFileSystemNode.Value;
				currentThreadRFileSystemNode.Value = null;
				return threadLocalWrapper;
			}
			set
			{
				currentThreadRFileSystemNode.Value = value;
			}
		}

		/// <summary>
		/// The constructor normally fills the loader already, with the given provider or a new
		/// InternalFileSystemProvider. The getter only builds one when the loader is empty, under
		/// the same loaded == null condition as FileSystemNotifier; the setter passes its value to
		/// SetValue with no condition.
		/// </summary>
		internal FileSystemProvider FileSystemProvider
		{
			get
			{
				if (fileSystemProviderLazyLoader.Value == null)
				{
					fileSystemProviderLazyLoader.SetValue(new InternalFileSystemProvider(new LockableValue<RFileSystem>(() => this)), (loaded, toSet) => loaded == null);
				}
				return fileSystemProviderLazyLoader.Value;
			}
			set
			{
				fileSystemProviderLazyLoader.SetValue(value);
			}
		}

		/// <summary>
		/// Built on first read from a ReadOnlyBaseInfo over the inner file system, so this first
		/// read also forces VFileSystem to be obtained.
		/// </summary>
		NodeBaseTypeInfo IFileSystemImplementor.FileSystemNodeTypeInfo
		{
			get
			{
				if (nodeBaseTypeInfoLazyLoader.Value == null)
				{
					NodeBaseTypeInfo nodeBaseTypeInfo = NodeTypeInfoFactory.Create(new ReadOnlyBaseInfo(VFileSystem));
					nodeBaseTypeInfoLazyLoader.SetValue(nodeBaseTypeInfo, (loaded, toSet) => loaded == null);
				}
				return nodeBaseTypeInfoLazyLoader.Value;
			}
		}

		/// <summary>
		/// The explicit interface members from here on each cast VFileSystem to the same interface
		/// and call the matching member. They add no checks, conversions or exception handling, so
		/// arguments, results and exceptions pass through unchanged.
		/// </summary>
		T IPropertyAccessor.GetValue<T>(object owner, string key)
		{
			return ((IPropertyAccessor)VFileSystem).GetValue<T>(owner, key);
		}

		void IPropertyAccessor.SetValue<T>(object owner, string key, T value)
		{
			((IPropertyAccessor)VFileSystem).SetValue<T>(owner, key, value);
		}

		/// <summary>
		/// Node creation is left entirely to the inner file system, including which parent and
		/// context rules apply.
		/// </summary>
		VirtualFile IVirtualNodeFactory.CreateFile(string name, VirtualDirectory parent, NodeCreationContext context)
		{
			return ((IVirtualNodeFactory)VFileSystem).CreateFile(name, parent, context);
		}

		VirtualItem IVirtualNodeFactory.CreateItem(string name, VirtualDirectory parent, NodeCreationContext context)
		{
			return ((IVirtualNodeFactory)VFileSystem).CreateItem(name, parent, context);
		}

		VirtualDirectory IVirtualNodeFactory.CreateDirectory(string name, VirtualDirectory parent, NodeCreationContext context)
		{
			return ((IVirtualNodeFactory)VFileSystem).CreateDirectory(name, parent, context);
		}

		/// <summary>
		/// Returns the inner VirtualNode sequence as is; the public GetNodes overloads further
		/// down, which wrap results into NodeBase objects, are separate members.
		/// </summary>
		IEnumerable<VirtualNode> IVirtualNodeProvider.GetNodes(IEnumerable<VirtualPath> paths)
		{
			return ((IVirtualNodeProvider)VFileSystem).GetNodes(paths);
		}

		IEnumerable<TNode> IVirtualNodeProvider.GetNodes<TNode>(IEnumerable<VirtualPath> paths)
		{
			return ((IVirtualNodeProvider)VFileSystem).GetNodes<TNode>(paths);
		}

		VirtualNode IVirtualNodeProvider.GetNode(VirtualPath path)
		{
			return ((IVirtualNodeProvider)VFileSystem).GetNode(path);
		}

		TNode IVirtualNodeProvider.GetNode<TNode>(VirtualPath path)
		{
			return ((IVirtualNodeProvider)VFileSystem).GetNode<TNode>(path);
		}

		bool IVirtualNodeProvider.Contains(VirtualPath path)
		{
			return ((IVirtualNodeProvider)VFileSystem).Contains(path);
		}

		bool IVirtualNodeProvider.Contains(VirtualNode node)
		{
			return ((IVirtualNodeProvider)VFileSystem).Contains(node);
		}

		/// <summary>
		/// Same value as the public CodeName property above.
		/// </summary>
		string IVirtualFileSystem.CodeName
		{
			get
			{
				return ((IVirtualFileSystem)VFileSystem).CodeName;
			}
		}

		FileSystemFeatures IVirtualFileSystem.Features
		{
			get
			{
				return ((IVirtualFileSystem)VFileSystem).Features;
			}
		}

		/// <summary>
		/// The constructor's factory sets this on the inner file system to this RFileSystem; a
		/// later set through this property replaces that value on the inner object.
		/// </summary>
		object IVirtualFileSystem.CallerVFileSystem
		{
			get
			{
				return ((IVirtualFileSystem)VFileSystem).CallerVFileSystem;
			}
			set
			{
				((IVirtualFileSystem)VFileSystem).CallerVFileSystem = value;
			}
		}

		/// <summary>
		/// GetRootDirectory and GetRootPath call the inner GetRoot directly rather than through
		/// this member.
		/// </summary>
		VirtualDirectory IVirtualNodeProvider.GetRoot()
		{
			return ((IVirtualNodeProvider)VFileSystem).GetRoot();
		}

		/// <summary>
		/// Node-based and path-based overloads are forwarded separately, so the inner file system
		/// alone decides how each form is resolved.
		/// </summary>
		VirtualNode IVirtualFileSystem.Add(VirtualNode target, VirtualNode node)
		{
			return ((IVirtualFileSystem)VFileSystem).Add(target, node);
		}

		VirtualNode IVirtualFileSystem.Add(VirtualPath target, VirtualNode node)
		{
			return ((IVirtualFileSystem)VFileSystem).Add(target, node);
		}

		VirtualNode IVirtualFileSystem.Rename(VirtualNode node, string newName)
		{
			return ((IVirtualFileSystem)VFileSystem).Rename(node, newName);
		}

		VirtualNode IVirtualFileSystem.Rename(VirtualPath path, string newName)
		{
			return ((IVirtualFileSystem)VFileSystem).Rename(path, newName);
		}

		VirtualNode IVirtualFileSystem.Copy(VirtualNode source, VirtualNode target)
		{
			return ((IVirtualFileSystem)VFileSystem).Copy(source, target);
		}

		VirtualNode IVirtualFileSystem.Copy(VirtualNode source, VirtualPath target)
		{
			return ((IVirtualFileSystem)VFileSystem).Copy(source, target);
		}

		VirtualNode IVirtualFileSystem.Copy(VirtualPath source, VirtualNode target)
		{
			return ((IVirtualFileSystem)VFileSystem).Copy(source, target);
		}

		VirtualNode IVirtualFileSystem.Move(VirtualNode source, VirtualNode target)
		{
			return ((IVirtualFileSystem)VFileSystem).Move(source, target);
		}

		VirtualNode IVirtualFileSystem.Move(VirtualPath source, VirtualPath target)
		{
			return ((IVirtualFileSystem)VFileSystem).Move(source, target);
		}

		VirtualNode IVirtualFileSystem.Move(VirtualPath source, VirtualNode target)
		{
			return ((IVirtualFileSystem)VFileSystem).Move(source, target);
		}

		VirtualNode IVirtualFileSystem.Move(VirtualNode source, VirtualPath target)
		{
			return ((IVirtualFileSystem)VFileSystem).Move(source, target);
		}

		VirtualNode IVirtualFileSystem.Delete(VirtualNode node)
		{
			return ((IVirtualFileSystem)VFileSystem).Delete(node);
		}

		VirtualNode IVirtualFileSystem.Delete(VirtualPath path)
		{
			return ((IVirtualFileSystem)VFileSystem).Delete(path);
		}

		/// <summary>
		/// Content parameters reach the inner file system untouched; no default is supplied here
		/// when they are null.
		/// </summary>
		NodeContent IVirtualFileSystem.GetContent(VirtualPath path, NodeContentParameters contentParameters)
		{
			return ((IVirtualFileSystem)VFileSystem).GetContent(path, contentParameters);
		}

		NodeContent IVirtualFileSystem.GetContent(VirtualNode node, NodeContentParameters contentParameters)
		{
			return ((IVirtualFileSystem)VFileSystem).GetContent(node, contentParameters);
		}

		VirtualNode IVirtualFileSystem.SaveContent(VirtualPath path, NodeContent content)
		{
			return ((IVirtualFileSystem)VFileSystem).SaveContent(path, content);
		}

		VirtualNode IVirtualFileSystem.SaveContent(VirtualNode node, NodeContent content)
		{
			return ((IVirtualFileSystem)VFileSystem).SaveContent(node, content);
		}

		VirtualNode IVirtualFileSystem.SetAttributes(VirtualNode node, NodeAttributes attributes)
		{
			return ((IVirtualFileSystem)VFileSystem).SetAttributes(node, attributes);
		}

		VirtualNode IVirtualFileSystem.SetAttributes(VirtualPath path, NodeAttributes attributes)
		{
			return ((IVirtualFileSystem)VFileSystem).SetAttributes(path, attributes);
		}

		long IVirtualFileSystem.GetLength(VirtualNode node)
		{
			return ((IVirtualFileSystem)VFileSystem).GetLength(node);
		}

		long IVirtualFileSystem.GetLength(VirtualPath path)
		{
			return ((IVirtualFileSystem)VFileSystem).GetLength(path);
		}

		NodeAttributes IVirtualFileSystem.GetAttributes(VirtualNode node)
		{
			return ((IVirtualFileSystem)VFileSystem).GetAttributes(node);
		}

		NodeAttributes IVirtualFileSystem.GetAttributes(VirtualPath path)
		{
			return ((IVirtualFileSystem)VFileSystem).GetAttributes(path);
		}

		NodeTimeInfo IVirtualFileSystem.GetTimeInfo(VirtualNode node)
		{
			return ((IVirtualFileSystem)VFileSystem).GetTimeInfo(node);
		}

		NodeTimeInfo IVirtualFileSystem.GetTimeInfo(VirtualPath path)
		{
			return ((IVirtualFileSystem)VFileSystem).GetTimeInfo(path);
		}

		VirtualNode IVirtualFileSystem.SetTimeInfo(VirtualNode node, NodeTimeInfo timeInfo)
		{
			return ((IVirtualFileSystem)VFileSystem).SetTimeInfo(node, timeInfo);
		}

		VirtualNode IVirtualFileSystem.SetTimeInfo(VirtualPath path, NodeTimeInfo timeInfo)
		{
			return ((IVirtualFileSystem)VFileSystem).SetTimeInfo(path, timeInfo);
		}

		/// <summary>
		/// The nodeType filter is applied by the inner file system, not here.
		/// </summary>
		IEnumerable<TNode> IVirtualFileSystem.GetChildren<TNode>(VirtualNode parent, NodeType nodeType)
		{
			return ((IVirtualFileSystem)VFileSystem).GetChildren<TNode>(parent, nodeType);
		}

		IEnumerable<TNode> IVirtualFileSystem.GetChildren<TNode>(VirtualPath parent, NodeType nodeType)
		{
			return ((IVirtualFileSystem)VFileSystem).GetChildren<TNode>(parent, nodeType);
		}

		VirtualPath IVirtualFileSystem.GetPath(VirtualNode node)
		{
			return ((IVirtualFileSystem)VFileSystem).GetPath(node);
		}

		/// <summary>
		/// Every event accessor below adds or removes the handler on the inner file system's event
		/// of the same name. Handlers therefore never attach to this object, and subscribing forces
		/// VFileSystem to be obtained.
		/// </summary>
		event EventHandler<NodeOperationStartingEventArgs<object>> IVirtualFileSystemInternal.GetRootStarting
		{
			add
			{
				VFileSystem.GetRootStarting += value;
			}
			remove
			{
				VFileSystem.GetRootStarting -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<VirtualDirectory>> IVirtualFileSystemInternal.GetRootSucceeded
		{
			add
			{
				VFileSystem.GetRootSucceeded += value;
			}
			remove
			{
				VFileSystem.GetRootSucceeded -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<VirtualDirectory>> IVirtualFileSystemInternal.GetRootCompleted
		{
			add
			{
				VFileSystem.GetRootCompleted += value;
			}
			remove
			{
				VFileSystem.GetRootCompleted -= value;
			}
		}

		event EventHandler<NodeOperationStartingEventArgs<IEnumerable<VirtualPath>>> IVirtualFileSystemInternal.GetNodesStarting
		{
			add
			{
				VFileSystem.GetNodesStarting += value;
			}
			remove
			{
				VFileSystem.GetNodesStarting -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<IEnumerable<VirtualPath>, IEnumerable<VirtualNode>>>> IVirtualFileSystemInternal.GetNodesSucceeded
		{
			add
			{
				VFileSystem.GetNodesSucceeded += value;
			}
			remove
			{
				VFileSystem.GetNodesSucceeded -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<IEnumerable<VirtualPath>, IEnumerable<VirtualNode>>>> IVirtualFileSystemInternal.GetNodesCompleted
		{
			add
			{
				VFileSystem.GetNodesCompleted += value;
			}
			remove
			{
				VFileSystem.GetNodesCompleted -= value;
			}
		}

		event EventHandler<NodeOperationStartingEventArgs<VirtualPath>> IVirtualFileSystemInternal.GetNodeStarting
		{
			add
			{
				VFileSystem.GetNodeStarting += value;
			}
			remove
			{
				VFileSystem.GetNodeStarting -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<VirtualPath, VirtualNode>>> IVirtualFileSystemInternal.GetNodeSucceeded
		{
			add
			{
				VFileSystem.GetNodeSucceeded += value;
			}
			remove
			{
				VFileSystem.GetNodeSucceeded -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<VirtualPath, VirtualNode>>> IVirtualFileSystemInternal.GetNodeCompleted
		{
			add
			{
				VFileSystem.GetNodeCompleted += value;
			}
			remove
			{
				VFileSystem.GetNodeCompleted -= value;
			}
		}

		event EventHandler<NodeOperationStartingEventArgs<VirtualNode>> IVirtualFileSystemInternal.ContainsStarting
		{
			add
			{
				VFileSystem.ContainsStarting += value;
			}
			remove
			{
				VFileSystem.ContainsStarting -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<VirtualNode, bool>>> IVirtualFileSystemInternal.ContainsSucceeded
		{
			add
			{
				VFileSystem.ContainsSucceeded += value;
			}
			remove
			{
				VFileSystem.ContainsSucceeded -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<VirtualNode, bool>>> IVirtualFileSystemInternal.ContainsCompleted
		{
			add
			{
				VFileSystem.ContainsCompleted += value;
			}
			remove
			{
				VFileSystem.ContainsCompleted -= value;
			}
		}

		event EventHandler<NodeOperationStartingEventArgs<VirtualNode>> IVirtualFileSystemInternal.AddStarting
		{
			add
			{
				VFileSystem.AddStarting += value;
			}
			remove
			{
				VFileSystem.AddStarting -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<VirtualNode>> IVirtualFileSystemInternal.AddSucceeded
		{
			add
			{
				VFileSystem.AddSucceeded += value;
			}
			remove
			{
				VFileSystem.AddSucceeded -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<VirtualNode>> IVirtualFileSystemInternal.AddCompleted
		{
			add
			{
				VFileSystem.AddCompleted += value;
			}
			remove
			{
				VFileSystem.AddCompleted -= value;
			}
		}

		event EventHandler<NodeOperationStartingEventArgs<Pair<string, VirtualNode>>> IVirtualFileSystemInternal.RenameStarting
		{
			add
			{
				VFileSystem.RenameStarting += value;
			}
			remove
			{
				VFileSystem.RenameStarting -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<string, VirtualNode>>> IVirtualFileSystemInternal.RenameSucceeded
		{
			add
			{
				VFileSystem.RenameSucceeded += value;
			}
			remove
			{
				VFileSystem.RenameSucceeded -= value;
			}
		}

		/// <summary>
		/// RenameCompleted's argument type differs from RenameStarting and RenameSucceeded; the
		/// accessor only mirrors the inner event's declared type.
		/// </summary>
		event EventHandler<NodeOperationEventArgs<Pair<VirtualNode, VirtualNode>>> IVirtualFileSystemInternal.RenameCompleted
		{
			add
			{
				VFileSystem.RenameCompleted += value;
			}
			remove
			{
				VFileSystem.RenameCompleted -= value;
			}
		}

		event EventHandler<NodeOperationStartingEventArgs<VirtualNode>> IVirtualFileSystemInternal.GetPathStarting
		{
			add
			{
				VFileSystem.GetPathStarting += value;
			}
			remove
			{
				VFileSystem.GetPathStarting -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<VirtualNode, VirtualPath>>> IVirtualFileSystemInternal.GetPathSucceeded
		{
			add
			{
				VFileSystem.GetPathSucceeded += value;
			}
			remove
			{
				VFileSystem.GetPathSucceeded -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<VirtualNode, VirtualPath>>> IVirtualFileSystemInternal.GetPathCompleted
		{
			add
			{
				VFileSystem.GetPathCompleted += value;
			}
			remove
			{
				VFileSystem.GetPathCompleted -= value;
			}
		}

		event EventHandler<NodeOperationStartingEventArgs<Pair<VirtualNode, VirtualNode>>> IVirtualFileSystemInternal.CopyStarting
		{
			add
			{
				VFileSystem.CopyStarting += value;
			}
			remove
			{
				VFileSystem.CopyStarting -= value;
			}
		}

		/// <summary>
		/// CopySucceeded carries a Triple while CopyStarting and CopyCompleted carry a Pair; these
		/// types come from the interface and are forwarded as declared.
		/// </summary>
		event EventHandler<NodeOperationEventArgs<Triple<VirtualPath, VirtualNode, VirtualNode>>> IVirtualFileSystemInternal.CopySucceeded
		{
			add
			{
				VFileSystem.CopySucceeded += value;
			}
			remove
			{
				VFileSystem.CopySucceeded -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<VirtualNode, VirtualNode>>> IVirtualFileSystemInternal.CopyCompleted
		{
			add
			{
				VFileSystem.CopyCompleted += value;
			}
			remove
			{
				VFileSystem.CopyCompleted -= value;
			}
		}

		event EventHandler<NodeOperationStartingEventArgs<Pair<VirtualNode, VirtualNode>>> IVirtualFileSystemInternal.MoveStarting
		{
			add
			{
				VFileSystem.MoveStarting += value;
			}
			remove
			{
				VFileSystem.MoveStarting -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<VirtualNode, VirtualNode>>> IVirtualFileSystemInternal.MoveSucceeded
		{
			add
			{
				VFileSystem.MoveSucceeded += value;
			}
			remove
			{
				VFileSystem.MoveSucceeded -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<VirtualNode, VirtualNode>>> IVirtualFileSystemInternal.MoveCompleted
		{
			add
			{
				VFileSystem.MoveCompleted += value;
			}
			remove
			{
				VFileSystem.MoveCompleted -= value;
			}
		}

		event EventHandler<NodeOperationStartingEventArgs<VirtualNode>> IVirtualFileSystemInternal.DeleteStarting
		{
			add
			{
				VFileSystem.DeleteStarting += value;
			}
			remove
			{
				VFileSystem.DeleteStarting -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<VirtualNode>> IVirtualFileSystemInternal.DeleteSucceeded
		{
			add
			{
				VFileSystem.DeleteSucceeded += value;
			}
			remove
			{
				VFileSystem.DeleteSucceeded -= value;
			}
		}

		/// <summary>
		/// Removing a handler affects the object that VFileSystem returns at removal time, so it
		/// undoes an earlier add only while that property still returns the same inner object.
		/// </summary>
		event EventHandler<NodeOperationEventArgs<VirtualNode>> IVirtualFileSystemInternal.DeleteCompleted
		{
			add
			{
				VFileSystem.DeleteCompleted += value;
			}
			remove
			{
				VFileSystem.DeleteCompleted -= value;
			}
		}

		event EventHandler<NodeOperationStartingEventArgs<Pair<VirtualNode, NodeContent>>> IVirtualFileSystemInternal.SaveContentStarting
		{
			add
			{
				VFileSystem.SaveContentStarting += value;
			}
			remove
			{
				VFileSystem.SaveContentStarting -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<VirtualNode, NodeContent>>> IVirtualFileSystemInternal.SaveContentSucceeded
		{
			add
			{
				VFileSystem.SaveContentSucceeded += value;
			}
			remove
			{
				VFileSystem.SaveContentSucceeded -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<VirtualNode>> IVirtualFileSystemInternal.SaveContentCompleted
		{
			add
			{
				VFileSystem.SaveContentCompleted += value;
			}
			remove
			{
				VFileSystem.SaveContentCompleted -= value;
			}
		}

		event EventHandler<NodeOperationStartingEventArgs<Pair<VirtualNode, NodeAttributes>>> IVirtualFileSystemInternal.SetAttributesStarting
		{
			add
			{
				VFileSystem.SetAttributesStarting += value;
			}
			remove
			{
				VFileSystem.SetAttributesStarting -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<VirtualNode, NodeAttributes>>> IVirtualFileSystemInternal.SetAttributesSucceeded
		{
			add
			{
				VFileSystem.SetAttributesSucceeded += value;
			}
			remove
			{
				VFileSystem.SetAttributesSucceeded -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<VirtualNode>> IVirtualFileSystemInternal.SetAttributesCompleted
		{
			add
			{
				VFileSystem.SetAttributesCompleted += value;
			}
			remove
			{
				VFileSystem.SetAttributesCompleted -= value;
			}
		}

		event EventHandler<NodeOperationStartingEventArgs<Pair<VirtualNode, string>>> IVirtualFileSystemInternal.GetPropertyStarting
		{
			add
			{
				VFileSystem.GetPropertyStarting += value;
			}
			remove
			{
				VFileSystem.GetPropertyStarting -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Triple<VirtualNode, string, object>>> IVirtualFileSystemInternal.GetPropertySucceeded
		{
			add
			{
				VFileSystem.GetPropertySucceeded += value;
			}
			remove
			{
				VFileSystem.GetPropertySucceeded -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Triple<VirtualNode, string, object>>> IVirtualFileSystemInternal.GetPropertyCompleted
		{
			add
			{
				VFileSystem.GetPropertyCompleted += value;
			}
			remove
			{
				VFileSystem.GetPropertyCompleted -= value;
			}
		}

		event EventHandler<NodeOperationStartingEventArgs<Triple<VirtualNode, string, object>>> IVirtualFileSystemInternal.SetPropertyStarting
		{
			add
			{
				VFileSystem.SetPropertyStarting += value;
			}
			remove
			{
				VFileSystem.SetPropertyStarting -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Triple<VirtualNode, string, object>>> IVirtualFileSystemInternal.SetPropertySucceeded
		{
			add
			{
				VFileSystem.SetPropertySucceeded += value;
			}
			remove
			{
				VFileSystem.SetPropertySucceeded -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<VirtualNode, string>>> IVirtualFileSystemInternal.SetPropertyCompleted
		{
			add
			{
				VFileSystem.SetPropertyCompleted += value;
			}
			remove
			{
				VFileSystem.SetPropertyCompleted -= value;
			}
		}

		event EventHandler<NodeOperationStartingEventArgs<Pair<VirtualNode, NodeTimeInfo>>> IVirtualFileSystemInternal.SetTimeInfoStarting
		{
			add
			{
				VFileSystem.SetTimeInfoStarting += value;
			}
			remove
			{
				VFileSystem.SetTimeInfoStarting -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<VirtualNode, NodeTimeInfo>>> IVirtualFileSystemInternal.SetTimeInfoSucceeded
		{
			add
			{
				VFileSystem.SetTimeInfoSucceeded += value;
			}
			remove
			{
				VFileSystem.SetTimeInfoSucceeded -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<VirtualNode>> IVirtualFileSystemInternal.SetTimeInfoCompleted
		{
			add
			{
				VFileSystem.SetTimeInfoCompleted += value;
			}
			remove
			{
				VFileSystem.SetTimeInfoCompleted -= value;
			}
		}

		event EventHandler<NodeOperationStartingEventArgs<VirtualNode>> IVirtualFileSystemInternal.GetLengthStarting
		{
			add
			{
				VFileSystem.GetLengthStarting += value;
			}
			remove
			{
				VFileSystem.GetLengthStarting -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<VirtualNode, long>>> IVirtualFileSystemInternal.GetLengthSucceeded
		{
			add
			{
				VFileSystem.GetLengthSucceeded += value;
			}
			remove
			{
				VFileSystem.GetLengthSucceeded -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<VirtualNode, long>>> IVirtualFileSystemInternal.GetLengthCompleted
		{
			add
			{
				VFileSystem.GetLengthCompleted += value;
			}
			remove
			{
				VFileSystem.GetLengthCompleted -= value;
			}
		}

		event EventHandler<NodeOperationStartingEventArgs<VirtualNode>> IVirtualFileSystemInternal.GetAttributesStarting
		{
			add
			{
				VFileSystem.GetAttributesStarting += value;
			}
			remove
			{
				VFileSystem.GetAttributesStarting -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<VirtualNode, NodeAttributes>>> IVirtualFileSystemInternal.GetAttributesSucceeded
		{
			add
			{
				VFileSystem.GetAttributesSucceeded += value;
			}
			remove
			{
				VFileSystem.GetAttributesSucceeded -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<VirtualNode, NodeAttributes>>> IVirtualFileSystemInternal.GetAttributesCompleted
		{
			add
			{
				VFileSystem.GetAttributesCompleted += value;
			}
			remove
			{
				VFileSystem.GetAttributesCompleted -= value;
			}
		}

		event EventHandler<NodeOperationStartingEventArgs<VirtualNode>> IVirtualFileSystemInternal.GetTimeInfoStarting
		{
			add
			{
				VFileSystem.GetTimeInfoStarting += value;
			}
			remove
			{
				VFileSystem.GetTimeInfoStarting -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<VirtualNode, NodeTimeInfo>>> IVirtualFileSystemInternal.GetTimeInfoSucceeded
		{
			add
			{
				VFileSystem.GetTimeInfoSucceeded += value;
			}
			remove
			{
				VFileSystem.GetTimeInfoSucceeded -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Pair<VirtualNode, NodeTimeInfo>>> IVirtualFileSystemInternal.GetTimeInfoCompleted
		{
			add
			{
				VFileSystem.GetTimeInfoCompleted += value;
			}
			remove
			{
				VFileSystem.GetTimeInfoCompleted -= value;
			}
		}

		event EventHandler<NodeOperationStartingEventArgs<VirtualNode>> IVirtualFileSystemInternal.GetChildrenStarting
		{
			add
			{
				VFileSystem.GetChildrenStarting += value;
			}
			remove
			{
				VFileSystem.GetChildrenStarting -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Triple<VirtualNode, NodeType, IEnumerable<VirtualNode>>>> IVirtualFileSystemInternal.GetChildrenSucceeded
		{
			add
			{
				VFileSystem.GetChildrenSucceeded += value;
			}
			remove
			{
				VFileSystem.GetChildrenSucceeded -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Triple<VirtualNode, NodeType, IEnumerable<VirtualNode>>>> IVirtualFileSystemInternal.GetChildrenCompleted
		{
			add
			{
				VFileSystem.GetChildrenCompleted += value;
			}
			remove
			{
				VFileSystem.GetChildrenCompleted -= value;
			}
		}

		/// <summary>
		/// Last event group; like the others, it keeps no handler list of its own.
		/// </summary>
		event EventHandler<NodeOperationStartingEventArgs<Pair<VirtualNode, NodeContentParameters>>> IVirtualFileSystemInternal.GetContentStarting
		{
			add
			{
				VFileSystem.GetContentStarting += value;
			}
			remove
			{
				VFileSystem.GetContentStarting -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Triple<VirtualNode, NodeContentParameters, NodeContent>>> IVirtualFileSystemInternal.GetContentSucceeded
		{
			add
			{
				VFileSystem.GetContentSucceeded += value;
			}
			remove
			{
				VFileSystem.GetContentSucceeded -= value;
			}
		}

		event EventHandler<NodeOperationEventArgs<Triple<VirtualNode, NodeContentParameters, NodeContent>>> IVirtualFileSystemInternal.GetContentCompleted
		{
			add
			{
				VFileSystem.GetContentCompleted += value;
			}
			remove
			{
				VFileSystem.GetContentCompleted -= value;
			}
		}

		/// <summary>
		/// Builds an invoker around DisposeManagedResources with this instance's cookie as its key
		/// and calls it at once with Unit.Value.
		/// </summary>
		public void Dispose()
		{
			OnceInvoker.Create<Unit, Unit>(p =>
			{
				DisposeManagedResources();
				return Unit.Value;
			}, cookie)(Unit.Value);
		}

		/// <summary>
		/// Resolves the directory through GetNode(NodePath). A null result and a node that is not a
		/// DirectoryNode both end in MissingNodeException carrying the path string. The directory's
		/// own CreateFileSystem result is then converted to its RFileSystem implementor.
		/// </summary>
		public RFileSystem CreateFileSystem(NodePath directory)
		{
			// A null or empty path is rejected before any lookup; the parameter name is what ends
			// up as the exception message.
			if (NodePath.IsNullOrEmpty(directory))
				throw new ArgumentException(nameof (directory));
			DirectoryNode directoryNode = this.GetNode(directory) as DirectoryNode;
			if (directoryNode == null)
				throw new MissingNodeException(directory.StringPath);
			return ((IImplementorProvider)directoryNode.CreateFileSystem()).ToImplementorInterfaceImpl<RFileSystem>();
		}

		/// <summary>
		/// Copies paths into an array because the conversion step needs indexes. The i-th inner
		/// node is paired with the i-th path, so the inner result must follow the order of paths
		/// and have no more entries than paths. Example: paths [/a, /b] and nodes [n0, n1] give
		/// CreateNodeBase(/a, n0) and CreateNodeBase(/b, n1).
		/// </summary>
		public IEnumerable<NodeBase> GetNodes(IEnumerable<VirtualPath> paths)
		{
			if (paths == null)
				throw new ArgumentNullException(nameof (paths));
			VirtualPath[] pathArray = EnumerableHelper.ToArray(paths);
			// An empty input returns at once without touching VFileSystem.
			if (!EnumerableHelper.Any(pathArray))
				return EnumerableHelper.Empty<NodeBase>();
			// The outer ToArray makes the conversion run here rather than when the caller
			// enumerates, so conversion errors surface in this call.
			return EnumerableHelper.ToArray(EnumerableHelper.SelectIndexed<VirtualNode, NodeBase>(((IVirtualNodeProvider)this.VFileSystem).GetNodes(pathArray), (node, index) => this.CreateNodeBase(pathArray[index], node)));
		}

		public IEnumerable<NodeBase> GetNodes(IEnumerable<string> paths)
		{
			if (paths == null)
				throw new ArgumentNullException(nameof (paths));
			// Each string is parsed against the inner root path; the lambda calls GetRootPath for
			// every string, so each parse asks the inner file system for its root.
			return this.GetNodes(EnumerableHelper.Select<string, VirtualPath>(paths, p => VirtualPathParser.Parse(p, this.GetRootPath())));
		}

		/// <summary>
		/// Goes through CreateNodeBase, so the returned node reflects the requested path even when
		/// the inner node was cached under another one.
		/// </summary>
		public NodeBase GetNode(NodePath path)
		{
			VirtualPath virtualPath = this.GetVirtualPath(path);
			VirtualNode node = ((IVirtualNodeProvider)this.VFileSystem).GetNode(virtualPath);
			return this.CreateNodeBase(virtualPath, node);
		}

		public bool Contains(NodePath path)
		{
			VirtualPath virtualPath = this.GetVirtualPath(path);
			return ((IVirtualNodeProvider)this.VFileSystem).Contains(virtualPath);
		}

		/// <summary>
		/// The NodeBase is turned back into its VirtualNode before the inner Contains check.
		/// </summary>
		public bool Contains(NodeBase node)
		{
			return ((IVirtualNodeProvider)this.VFileSystem).Contains(node.ToVirtualNode());
		}

		/// <summary>
		/// Unlike GetNode, the root is converted directly and not through CreateNodeBase, so no
		/// path reconciliation happens.
		/// </summary>
		public DirectoryNode GetRootDirectory()
		{
			return VirtualNodeConverter.ToNode<DirectoryNode>(((IVirtualNodeProvider)this.VFileSystem).GetRoot());
		}

		public override string ToString()
		{
			return TypeName;
		}

		/// <summary>
		/// Both static accessors return the provider's rfilesystemlazy value, so repeated calls for
		/// one provider yield whatever instance that field holds.
		/// </summary>
		public static RFileSystem ReadOnly(ReadOnlyFileSystemProvider readOnlyFileSystemProvider)
		{
			return readOnlyFileSystemProvider.rfilesystemlazy.Value;
		}

		public static RFileSystem ReadWrite(ReadWriteFileSystemProvider readWriteFileSystemProvider)
		{
			return readWriteFileSystemProvider.rfilesystemlazy.Value;
		}

		/// <summary>
		/// The factory returns the given object every time, and the null provider makes the
		/// constructor create an InternalFileSystemProvider bound to the new instance.
		/// </summary>
		public static RFileSystem MakeRFileSystem(IVirtualFileSystemInternal vfsProvider)
		{
			return new RFileSystem(() => vfsProvider, (FileSystemProvider)null);
		}

		/// <summary>
		/// A null settings argument falls back to Default. The drive name always comes from the
		/// shared generator keyed by simpleNameKey; settings.DriveName is not consulted here.
		/// </summary>
		public static RFileSystem CreateSimple(FileSystemProviderSettings fsProviderSettings)
		{
			fsProviderSettings = fsProviderSettings ?? FileSystemProviderSettings.Default;
			return RFileSystem.CreateProviderHelper(driveNameGenerator.GetName<SimpleNameKey>(simpleNameKey), fsProviderSettings);
		}

		/// <summary>
		/// Uses the caller's name as is, with no generated fallback when it is null or empty.
		/// </summary>
		public static RFileSystem CreateSimple(string driveCodeName, FileSystemProviderSettings fsProviderSettings)
		{
			fsProviderSettings = fsProviderSettings ?? FileSystemProviderSettings.Default;
			return RFileSystem.CreateProviderHelper(driveCodeName, fsProviderSettings);
		}

		/// <summary>
		/// Generated composite name, default settings and useSettings false.
		/// </summary>
		public static RFileSystem CreateComposite()
		{
			return RFileSystem.CreateComposite(driveNameGenerator.GetName<CompositeNameKey>(compositeNameKey));
		}

		public static RFileSystem CreateComposite(string driveCodeName)
		{
			return RFileSystem.CreateCompositeCore(driveCodeName, FileSystemProviderSettings.Default, false);
		}

		/// <summary>
		/// Takes settings.DriveName when it is non-empty and otherwise a generated composite name;
		/// for example a DriveName of null or "" means generation. This is the only composite
		/// creator that passes useSettings true.
		/// </summary>
		public static RFileSystem CreateCompositeWithSettings(FileSystemProviderSettings fsProviderSettings)
		{
			fsProviderSettings = fsProviderSettings ?? FileSystemProviderSettings.Default;
			return RFileSystem.CreateCompositeCore(string.IsNullOrEmpty(fsProviderSettings.DriveName) ? driveNameGenerator.GetName<CompositeNameKey>(compositeNameKey) : fsProviderSettings.DriveName, fsProviderSettings, true);
		}

		/// <summary>
		/// The settings are cloned once up front, and that clone goes both to the decorator and to
		/// the RFileSystem's Settings. The composite itself is built only inside the factory,
		/// starting with an empty list of child file systems and then decorated.
		/// </summary>
		private static RFileSystem CreateCompositeCore(string driveCodeName, FileSystemProviderSettings fsProviderSettings, bool useSettings = false)
		{
			FileSystemProviderSettings clone = fsProviderSettings.Clone();
			return new RFileSystem(() =>
			{
				CompositeFileSystemSettings compositeSettings = new CompositeFileSystemSettings()
				{
					UseSettings = useSettings,
					RegisterAsDrive = fsProviderSettings.EnableRegistrationAsDrive
				};
				IVirtualFileSystemInternal vfs = new CompositeVirtualFileSystem(driveCodeName, new CompositeNodeHandler(EnumerableHelper.Empty<IVirtualFileSystem>()), compositeSettings);
				vfs = VirtualFileSystemDecorator.Apply(clone, vfs);
				return vfs;
			}, (FileSystemProvider)null, clone);
		}

		/// <summary>
		/// A request for FileSystemNotifier is served by the lazily built property, so it creates
		/// the notifier on first use; other types fall through to the base implementation.
		/// </summary>
		public override TInterface ToImplementorInterfaceImpl<TInterface>()
		{
			if (typeof(TInterface) == typeof(FileSystemNotifier))
				return FileSystemNotifier as TInterface;
			return base.ToImplementorInterfaceImpl<TInterface>();
		}

		/// <summary>
		/// CreateReadOnly and CreateReadWrite differ only in the isReadOnly flag that CreateCore
		/// uses to pick the wrapper.
		/// </summary>
		internal static RFileSystem CreateReadOnly(ReadOnlyFileSystemProvider fileSystemProvider, FileSystemProviderSettings fileSystemProviderSettings)
		{
			return RFileSystem.CreateCore(fileSystemProvider, true, fileSystemProviderSettings);
		}

		/// <summary>
		/// The ReadWriteFileSystemProvider is accepted where CreateCore expects a
		/// ReadOnlyFileSystemProvider.
		/// </summary>
		internal static RFileSystem CreateReadWrite(ReadWriteFileSystemProvider fileSystemProvider, FileSystemProviderSettings fileSystemProviderSettings)
		{
			return RFileSystem.CreateCore(fileSystemProvider, false, fileSystemProviderSettings);
		}

		/// <summary>
		/// Normalizes the path and places its segments under CodeName; for example a path with
		/// segments a and b becomes a VirtualPath of CodeName with [a, b].
		/// </summary>
		private VirtualPath GetVirtualPath(NodePath path)
		{
			return VirtualPath.Create(CodeName, path.Normalize().GetSegments());
		}

		/// <summary>
		/// Disposes the inner file system first and then the notifier. Reading the loader's Value
		/// directly, instead of the FileSystemNotifier property, avoids creating a notifier just to
		/// dispose it.
		/// </summary>
		private void DisposeManagedResources()
		{
			((IDisposable)VFileSystem).Dispose();
			if (fileSystemNotifierLazyLoader.Value == null)
				return;
			fileSystemNotifierLazyLoader.Value.Dispose();
		}

		/// <summary>
		/// Root path of the inner file system, used as the base when string paths are parsed.
		/// </summary>
		private VirtualPath GetRootPath()
		{
			return ((VirtualNode)((IVirtualNodeProvider)VFileSystem).GetRoot()).Path;
		}

		/// <summary>
		/// Converts an inner node into a NodeBase whose path matches the requested one. Example: a
		/// request for /a/B.txt answered by a node with a cached NodeBase at /x/b.txt has differing
		/// paths and equal file names ignoring case, so it is rebuilt under /a/B.txt. A cached
		/// /x/c.txt keeps its own path.
		/// </summary>
		private NodeBase CreateNodeBase(VirtualPath virtualPath, VirtualNode virtualNode)
		{
			VirtualNode virtualNode1 = virtualNode;
			// A node flagged with a changed path is cloned under the requested path before any
			// conversion.
			if (virtualNode1.HasChangedPath)
			{
				virtualNode1 = VirtualNodeConverter.CloneWithPath(virtualNode1, virtualPath, this);
			}
			// Taken before GetNodeBase runs, so it records whether the node already had a
			// CachedNode when it arrived here.
			bool hasLoadedProvider = virtualNode1.CachedNode != null;
			NodeBase nodeBase = VirtualNodeConverter.GetNodeBase<NodeBase>(virtualNode1, this);
			NodePath path = nodeBase.Path;
			NodePath right = virtualPath.ToNodePath();
			if (RFileSystem.ProviderWasLoadedFromVirtualNodeButPathIsNew(hasLoadedProvider, path, right) && !RFileSystem.FileNamesDiffer(path, right))
			{
				virtualNode1 = VirtualNodeConverter.CloneWithPath(virtualNode1, virtualPath, this);
				// The clone's CachedNode is cleared before the second conversion, so the result is
				// not taken from the node that carried the old path.
				virtualNode1.CachedNode = null;
				nodeBase = VirtualNodeConverter.GetNodeBase<NodeBase>(virtualNode1, this);
			}
			return nodeBase;
		}

		/// <summary>
		/// True only when a cached node existed and the converted node's path differs from the
		/// requested one.
		/// </summary>
		private static bool ProviderWasLoadedFromVirtualNodeButPathIsNew(bool hasLoadedProvider, NodePath nodeBasePath, NodePath rfsPath)
		{
			return hasLoadedProvider && !nodeBasePath.Equals(rfsPath);
		}

		/// <summary>
		/// Case-insensitive file name comparison: B.txt against b.txt gives false, and b.txt
		/// against c.txt gives true.
		/// </summary>
		private static bool FileNamesDiffer(NodePath nodeBaseFilePath, NodePath rfsFilePath)
		{
			return !nodeBaseFilePath.FileName.Equals(rfsFilePath.FileName, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// The drive label is always VolumeLabel.Default; only strict checks and drive registration
		/// come from the given settings.
		/// </summary>
		private static ImplementorSettings MakeImplementorSettings(FileSystemProviderSettings fsProviderSettings)
		{
			return new ImplementorSettings()
			{
				DriveLabel = VolumeLabel.Default,
				CheckNodes = fsProviderSettings.EnableStrictChecks,
				RegisterAsDrive = fsProviderSettings.EnableRegistrationAsDrive
			};
		}

		/// <summary>
		/// Unlike the composite path, the simple file system is built and initialized here, before
		/// decoration. The factory later returns this prebuilt, protected object, and the passed
		/// settings reach only the implementor settings and the decorator.
		/// </summary>
		private static RFileSystem CreateProviderHelper(string driveCodeName, FileSystemProviderSettings fsProviderSettings)
		{
			FileSystemProviderSettings clone = fsProviderSettings.Clone();
			ImplementorSettings implementorSettings = RFileSystem.MakeImplementorSettings(clone);
			IVirtualFileSystemInternal vfs = new SimpleVirtualFileSystem(driveCodeName, implementorSettings);
			((IInitializable)vfs).Initialize();
			vfs = VirtualFileSystemDecorator.Apply(clone, vfs);
			return RFileSystem.MakeProtectedRFileSystem(vfs);
		}

		/// <summary>
		/// Wraps the file system with VirtualFileSystemWrappers.Protect and uses the two-argument
		/// constructor, so the resulting Settings are a clone of the defaults.
		/// </summary>
		private static RFileSystem MakeProtectedRFileSystem(IVirtualFileSystemInternal vfsProvider)
		{
			IVirtualFileSystemInternal protectedVfs = VirtualFileSystemWrappers.Protect(vfsProvider);
			return new RFileSystem(() => protectedVfs, (FileSystemProvider)null);
		}

		/// <summary>
		/// Builds the inner file system lazily through the provider, which also becomes this
		/// instance's FileSystemProvider. It then builds the provider's root directory while the
		/// new instance sits in the thread slot.
		/// </summary>
		private static RFileSystem CreateCore(ReadOnlyFileSystemProvider readOnlyFileSystemProvider, bool isReadOnly, FileSystemProviderSettings settings)
		{
			RFileSystem fileSystemResult = new RFileSystem(() =>
			{
				// Read-write gets an identity function and read-only gets MakeReadOnly; the chosen
				// function is the only element of the array handed to the provider.
				Function<IVirtualFileSystemInternal, IVirtualFileSystemInternal> wrapper;
				if (!isReadOnly)
					wrapper = vfs => vfs;
				else
					wrapper = vfs => VirtualFileSystemWrappers.MakeReadOnly(vfs);
				return readOnlyFileSystemProvider.CreateVirtualFileSystem(new Function<IVirtualFileSystemInternal, IVirtualFileSystemInternal>[] { wrapper });
			}, readOnlyFileSystemProvider, settings.Clone());
			// Set before RootDirectoryFactory runs, so code on this thread during root creation
			// can read the new instance and the provider's RootNodeLoadedAction; any such read
			// empties the slot.
			RFileSystem.CurrentThreadRFileSystemNode = new ThreadLocalWrapper()
			{
				Value = fileSystemResult,
				NodeLoadedAction = readOnlyFileSystemProvider.RootNodeLoadedAction
			};
			try
			{
				DirectoryNode root = RFileSystem.CreateRootDirectory(readOnlyFileSystemProvider);
				// The root gets this instance as owner only if creation left it without one. The
				// assignment reads the slot, which yields null if something during root creation
				// already consumed it.
				if (root.OwnerFileSystem == null)
					root.OwnerFileSystem = RFileSystem.CurrentThreadRFileSystemNode.Value;
			}
			finally
			{
				// Cleared in finally, so even when root creation throws, a later creation on this
				// thread does not find this instance.
				RFileSystem.CurrentThreadRFileSystemNode = null;
			}
			// The root directory itself is neither returned nor stored here; its only effect is
			// through OwnerFileSystem and whatever read the slot.
			return fileSystemResult;
		}

		private static DirectoryNode CreateRootDirectory(ReadOnlyFileSystemProvider readOnlyFileSystemProvider)
		{
			// A null provider is rejected here, but only after CreateCore has already built the
			// RFileSystem and filled the thread slot.
			if (readOnlyFileSystemProvider == null)
				throw new ArgumentNullException(nameof (readOnlyFileSystemProvider));
			DirectoryNode directoryNode = readOnlyFileSystemProvider.RootDirectoryFactory();
			if (directoryNode == null)
				throw new FileSystemException(RootDirectoryNullMessage);
			return directoryNode;
		}

		/// <summary>
		/// Empty type whose only use shown here is as the key for composite drive names.
		/// </summary>
		private class CompositeNameKey
		{
			public CompositeNameKey()
			{
			}
		}

		/// <summary>
		/// Empty type whose only use shown here is as the key for simple drive names.
		/// </summary>
		private class SimpleNameKey
		{
			public SimpleNameKey()
			{
			}
		}

		/// <summary>
		/// Carries the instance under construction, together with the provider's
		/// RootNodeLoadedAction, through the per-thread slot during root creation.
		/// </summary>
		internal class ThreadLocalWrapper
		{
			public RFileSystem Value { get; set; }

			public Action<VirtualNode> NodeLoadedAction { get; set; }

			public ThreadLocalWrapper()
			{
			}
		}
	}
}
