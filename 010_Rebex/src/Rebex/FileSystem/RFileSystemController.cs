/*
 * Wraps a lazily built IFileSystemModel and exposes it through the node-reader, node-operation,
 * property-store, aspect-factory and model-event interfaces, forwarding each call or subscription
 * unchanged to that model. On top of the forwarding layer it turns NodePath and string paths into
 * WPath values on the model's drive, and turns returned NodeAspect values into NodeBase nodes,
 * moving them back to the requested path when needed. Static factories build memory-backed,
 * composite (virtual) and provider-backed controllers, and each one hands a model factory to the
 * constructor. The notifier, operations object and structure provider are created on first
 * request. Provider-backed creation passes the new controller to the root directory factory
 * through a per-thread slot that is cleared as soon as it is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Notifications;

namespace Rebex.FileSystem
{
	internal sealed class RFileSystemController : InterfaceProviderBase, IFileSystemModel, INodeOperations, IPropertyStore, INodeAspectFactory, IDisposable, INodeReader, IOperationsProvider
	{
		/// <summary>
		/// Message of the FileSystemException thrown by RootNode when the provider's root directory
		/// factory returns null.
		/// </summary>
		internal const string nullRootDirectoryErrorMessageTemplate = "Root directory is null. Method VirtualReadOnlyRFileSystemImplementor.CreateRootDirectory should return valid root.";

		internal const string instanceCreatedMoreThanOnceErrorMessageTemplate = "One of the methods ConvertToRFileSystem/CreateReadOnlyFileSystem must be called only once for every instance of the implementor.";

		/// <summary>
		/// Fixed text returned by ToString for every instance.
		/// </summary>
		private const string IdentificationName = "RFileSystem";

		/// <summary>
		/// Key passed to the shared unique-name provider when a virtual drive is created without a
		/// name.
		/// </summary>
		private static readonly VirtualDriveNameKey virtualDriveNameKey = new VirtualDriveNameKey();

		/// <summary>
		/// Key passed to the shared unique-name provider when a memory drive is created without a
		/// name.
		/// </summary>
		private static readonly MemoryDriveNameKey memoryDriveNameKey = new MemoryDriveNameKey();

		/// <summary>
		/// One static instance shared by all controllers, so every unnamed drive from every
		/// controller draws its name from the same source.
		/// </summary>
		private static readonly IUniqueNameProvider uniqueNameProvider = new UniqueNameProvider();

		/// <summary>
		/// Per-thread slot behind RootArguments, so creations running on different threads never
		/// see each other's arguments.
		/// </summary>
		private static readonly ThreadStaticValue<CreationArguments> rootArguments = new ThreadStaticValue<CreationArguments>();

		/// <summary>
		/// New for each instance in the constructor, and used as the key Dispose passes to
		/// ConcurrencyHelpers.UniqueLockSafe.
		/// </summary>
		private readonly Guid sessionGuid;

		/// <summary>
		/// Stays empty until FileSystemNotifierProvider or GetInterface asks for the notifier,
		/// which lets DisposeRecursive check it without creating one.
		/// </summary>
		private readonly ConcurrentValue<FileSystemNotifier> notifierProvider;

		private readonly ConcurrentValue<FileSystemOperations> operationsProvider;

		/// <summary>
		/// The model is built only on first access to InternalController, so construction never
		/// runs the factory.
		/// </summary>
		private readonly Lazy<IFileSystemModel> modelProvider;

		/// <summary>
		/// Holds the provider behind StructureControllerProvider, either the one given to the
		/// constructor or a read-only adapter over this controller.
		/// </summary>
		private readonly ConcurrentValue<FileSystemProvider> readOnlyFileSystemProviderProvider;

		/// <summary>
		/// The factory is stored but not called here, so the model is built the first time any
		/// member reaches InternalController.
		/// </summary>
		internal RFileSystemController(Func<IFileSystemModel> vfsProviderFunc, FileSystemProvider underlyingProvider)
		{
			if (vfsProviderFunc == null)
			{
				throw new ArgumentNullException(nameof(vfsProviderFunc));
			}

			// The default Lazy<T> constructor is thread-safe: the factory runs at most once, and
			// an exception it throws is cached and rethrown on later accesses.
			modelProvider = new Lazy<IFileSystemModel>(() =>
			{
				IFileSystemModel newModel = vfsProviderFunc();
				((INodeOperations)newModel).Owner = this;
				return newModel;
			});
			operationsProvider = new ConcurrentValue<FileSystemOperations>();
			notifierProvider = new ConcurrentValue<FileSystemNotifier>();
			sessionGuid = Guid.NewGuid();
			readOnlyFileSystemProviderProvider = new ConcurrentValue<FileSystemProvider>();
			// A null provider is replaced by an adapter over this controller. The Lazy wrapper
			// lets the adapter hold a reference to the controller even though construction is
			// still in progress.
			readOnlyFileSystemProviderProvider.SetValue(underlyingProvider ?? new ProviderAsReadOnlyFileSystemProvider(new Lazy<RFileSystemController>(() => this)));
			// Each instance gets its own clone of the defaults, so this instance's Settings object
			// is not the shared FileSystemProviderSettings.Default instance.
			Settings = FileSystemProviderSettings.Default.Clone();
		}

		/// <summary>
		/// The chained constructor runs first and checks the factory, so a null factory throws
		/// before the settings are checked. The default clone it assigns is then replaced here.
		/// </summary>
		internal RFileSystemController(Func<IFileSystemModel> vfsProviderFunc, FileSystemProvider underlyingProvider, FileSystemProviderSettings settings) : this(vfsProviderFunc, underlyingProvider)
		{
			if (settings == null)
			{
				throw new ArgumentNullException(nameof(settings));
			}
			Settings = settings.Clone();
		}

		/// <summary>
		/// Reading the drive name builds the model if it does not exist yet.
		/// </summary>
		public string DriveName
		{
			get
			{
				return ((INodeOperations)InternalController).DriveName;
			}
		}

		internal IFileSystemModel InternalController
		{
			get
			{
				return modelProvider.Value;
			}
		}

		/// <summary>
		/// If the slot is empty, a new notifier bound to this controller is offered with a
		/// condition that the slot is still empty. The getter then returns whatever the slot holds
		/// rather than its own candidate.
		/// </summary>
		internal FileSystemNotifier FileSystemNotifierProvider
		{
			get
			{
				FileSystemNotifier result = notifierProvider.Value;
				if (result == null)
				{
					result = new FileSystemNotifier(this);
					notifierProvider.SetValueIf(result, (current, candidate) => current == null);
				}
				return notifierProvider.Value;
			}
		}

		/// <summary>
		/// <para>Result value is never <c>null</c>.</para>
		/// </summary>
		public FileSystemProviderSettings Settings
		{
			get;
			private set;
		}

		/// <summary>
		/// Reading this property returns the stored value and clears it.
		/// </summary>
		internal static CreationArguments RootArguments
		{
			get
			{
				var args = rootArguments.Value;
				rootArguments.Value = null;
				return args;
			}
			set
			{
				rootArguments.Value = value;
			}
		}

		/// <summary>
		/// The getter rebuilds the read-only adapter over this controller if the slot is empty.
		/// That includes the case where the setter stored null, so the getter does not return null
		/// after such a set.
		/// </summary>
		internal FileSystemProvider StructureControllerProvider
		{
			get
			{
				FileSystemProvider result = readOnlyFileSystemProviderProvider.Value;
				if (result == null)
				{
					readOnlyFileSystemProviderProvider.SetValueIf(new ProviderAsReadOnlyFileSystemProvider(new Lazy<RFileSystemController>(() => this)), (current, candidate) => current == null);
				}
				return readOnlyFileSystemProviderProvider.Value;
			}
			set
			{
				readOnlyFileSystemProviderProvider.SetValue(value);
			}
		}

		/// <summary>
		/// Built on first use from a ModelAdapter over the model, with the same store-only-if-empty
		/// pattern as the notifier. Getting it builds the model too.
		/// </summary>
		FileSystemOperations IOperationsProvider.Operations
		{
			get
			{
				var result = operationsProvider.Value;
				if (result == null)
				{
					result = OperationsFactory.Create(new ModelAdapter(InternalController));
					operationsProvider.SetValueIf(result, (current, candidate) => current == null);
				}
				return operationsProvider.Value;
			}
		}

		/// <summary>
		/// Like every explicit interface member below, this casts the lazily built model to the
		/// interface it implements and forwards the call. A model that lacks that interface makes
		/// the cast throw InvalidCastException.
		/// </summary>
		T IPropertyStore.GetProperty<T>(object owner, string key)
		{
			return ((IPropertyStore)InternalController).GetProperty<T>(owner, key);
		}

		void IPropertyStore.SetProperty<T>(object owner, string key, T value)
		{
			((IPropertyStore)InternalController).SetProperty<T>(owner, key, value);
		}

		FileAspect INodeAspectFactory.CreateFileAspect(string name, DirectoryAspect parent, NodeAspectOptions options)
		{
			return ((INodeAspectFactory)InternalController).CreateFileAspect(name, parent, options);
		}

		SpecialNodeAspect INodeAspectFactory.CreateSpecialAspect(string name, DirectoryAspect parent, NodeAspectOptions options)
		{
			return ((INodeAspectFactory)InternalController).CreateSpecialAspect(name, parent, options);
		}

		DirectoryAspect INodeAspectFactory.CreateDirectoryAspect(string name, DirectoryAspect parent, NodeAspectOptions options)
		{
			return ((INodeAspectFactory)InternalController).CreateDirectoryAspect(name, parent, options);
		}

		/// <summary>
		/// Results come straight from the model as NodeAspect values. The public Read overloads are
		/// the ones that turn them into NodeBase nodes.
		/// </summary>
		IEnumerable<NodeAspect> INodeReader.ReadNodes(IEnumerable<WPath> paths)
		{
			return ((INodeReader)InternalController).ReadNodes(paths);
		}

		IEnumerable<TNode> INodeReader.ReadNodes<TNode>(IEnumerable<WPath> paths)
		{
			return ((INodeReader)InternalController).ReadNodes<TNode>(paths);
		}

		NodeAspect INodeReader.ReadNode(WPath path)
		{
			return ((INodeReader)InternalController).ReadNode(path);
		}

		TNode INodeReader.ReadNode<TNode>(WPath path)
		{
			return ((INodeReader)InternalController).ReadNode<TNode>(path);
		}

		bool INodeReader.Exists(WPath path)
		{
			return ((INodeReader)InternalController).Exists(path);
		}

		bool INodeReader.IsValid(NodeAspect node)
		{
			return ((INodeReader)InternalController).IsValid(node);
		}

		string INodeOperations.DriveName
		{
			get
			{
				return ((INodeOperations)InternalController).DriveName;
			}
		}

		FileSystemCapabilities INodeOperations.Capabilities
		{
			get
			{
				return ((INodeOperations)InternalController).Capabilities;
			}
		}

		/// <summary>
		/// Setting this replaces the model's Owner, which the lazy factory first set to this
		/// controller.
		/// </summary>
		object INodeOperations.Owner
		{
			get
			{
				return ((INodeOperations)InternalController).Owner;
			}
			set
			{
				((INodeOperations)InternalController).Owner = value;
			}
		}

		DirectoryAspect INodeReader.GetRootDirectory()
		{
			return ((INodeReader)InternalController).GetRootDirectory();
		}

		NodeAspect INodeOperations.Create(NodeAspect parent, NodeAspect node)
		{
			return ((INodeOperations)InternalController).Create(parent, node);
		}

		NodeAspect INodeOperations.Create(WPath parentPath, NodeAspect node)
		{
			return ((INodeOperations)InternalController).Create(parentPath, node);
		}

		NodeAspect INodeOperations.Rename(NodeAspect node, string newName)
		{
			return ((INodeOperations)InternalController).Rename(node, newName);
		}

		NodeAspect INodeOperations.Rename(WPath path, string newName)
		{
			return ((INodeOperations)InternalController).Rename(path, newName);
		}

		NodeAspect INodeOperations.Copy(NodeAspect source, NodeAspect target)
		{
			return ((INodeOperations)InternalController).Copy(source, target);
		}

		NodeAspect INodeOperations.Copy(NodeAspect source, WPath target)
		{
			return ((INodeOperations)InternalController).Copy(source, target);
		}

		NodeAspect INodeOperations.Copy(WPath source, NodeAspect target)
		{
			return ((INodeOperations)InternalController).Copy(source, target);
		}

		NodeAspect INodeOperations.Move(NodeAspect source, NodeAspect target)
		{
			return ((INodeOperations)InternalController).Move(source, target);
		}

		NodeAspect INodeOperations.Move(WPath source, WPath target)
		{
			return ((INodeOperations)InternalController).Move(source, target);
		}

		NodeAspect INodeOperations.Move(WPath source, NodeAspect target)
		{
			return ((INodeOperations)InternalController).Move(source, target);
		}

		NodeAspect INodeOperations.Move(NodeAspect source, WPath target)
		{
			return ((INodeOperations)InternalController).Move(source, target);
		}

		NodeAspect INodeOperations.Delete(NodeAspect node)
		{
			return ((INodeOperations)InternalController).Delete(node);
		}

		NodeAspect INodeOperations.Delete(WPath path)
		{
			return ((INodeOperations)InternalController).Delete(path);
		}

		NodeContent INodeOperations.GetContent(WPath path, NodeContentParameters parameters)
		{
			return ((INodeOperations)InternalController).GetContent(path, parameters);
		}

		NodeContent INodeOperations.GetContent(NodeAspect node, NodeContentParameters parameters)
		{
			return ((INodeOperations)InternalController).GetContent(node, parameters);
		}

		NodeAspect INodeOperations.SaveContent(WPath path, NodeContent content)
		{
			return ((INodeOperations)InternalController).SaveContent(path, content);
		}

		NodeAspect INodeOperations.SaveContent(NodeAspect node, NodeContent content)
		{
			return ((INodeOperations)InternalController).SaveContent(node, content);
		}

		NodeAspect INodeOperations.SetAttributes(NodeAspect node, NodeAttributes attributes)
		{
			return ((INodeOperations)InternalController).SetAttributes(node, attributes);
		}

		NodeAspect INodeOperations.SetAttributes(WPath path, NodeAttributes attributes)
		{
			return ((INodeOperations)InternalController).SetAttributes(path, attributes);
		}

		long INodeOperations.GetLength(NodeAspect node)
		{
			return ((INodeOperations)InternalController).GetLength(node);
		}

		long INodeOperations.GetLength(WPath path)
		{
			return ((INodeOperations)InternalController).GetLength(path);
		}

		NodeAttributes INodeOperations.GetAttributes(NodeAspect node)
		{
			return ((INodeOperations)InternalController).GetAttributes(node);
		}

		NodeAttributes INodeOperations.GetAttributes(WPath path)
		{
			return ((INodeOperations)InternalController).GetAttributes(path);
		}

		NodeTimeInfo INodeOperations.GetTimeInfo(NodeAspect node)
		{
			return ((INodeOperations)InternalController).GetTimeInfo(node);
		}

		NodeTimeInfo INodeOperations.GetTimeInfo(WPath path)
		{
			return ((INodeOperations)InternalController).GetTimeInfo(path);
		}

		NodeAspect INodeOperations.SetTimeInfo(NodeAspect node, NodeTimeInfo timeInfo)
		{
			return ((INodeOperations)InternalController).SetTimeInfo(node, timeInfo);
		}

		NodeAspect INodeOperations.SetTimeInfo(WPath path, NodeTimeInfo timeInfo)
		{
			return ((INodeOperations)InternalController).SetTimeInfo(path, timeInfo);
		}

		IEnumerable<TNode> INodeOperations.GetChildren<TNode>(NodeAspect parent, NodeType nodeType)
		{
			return ((INodeOperations)InternalController).GetChildren<TNode>(parent, nodeType);
		}

		IEnumerable<TNode> INodeOperations.GetChildren<TNode>(WPath parentPath, NodeType nodeType)
		{
			return ((INodeOperations)InternalController).GetChildren<TNode>(parentPath, nodeType);
		}

		WPath INodeOperations.GetPath(NodeAspect node)
		{
			return ((INodeOperations)InternalController).GetPath(node);
		}

		/// <summary>
		/// Each event accessor adds or removes the handler directly on the model, so subscribing
		/// forces the model to be built. Handlers are raised by the model, not by this controller.
		/// </summary>
		event EventHandler<OperationStartingEventArgs<object>> IFileSystemModel.GetRootDirectoryStarting
		{
			add { InternalController.GetRootDirectoryStarting += value; }
			remove { InternalController.GetRootDirectoryStarting -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<DirectoryAspect>> IFileSystemModel.GetRootDirectoryCompleted
		{
			add { InternalController.GetRootDirectoryCompleted += value; }
			remove { InternalController.GetRootDirectoryCompleted -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<DirectoryAspect>> IFileSystemModel.GetRootDirectoryFailed
		{
			add { InternalController.GetRootDirectoryFailed += value; }
			remove { InternalController.GetRootDirectoryFailed -= value; }
		}

		event EventHandler<OperationStartingEventArgs<IEnumerable<WPath>>> IFileSystemModel.ReadNodesStarting
		{
			add { InternalController.ReadNodesStarting += value; }
			remove { InternalController.ReadNodesStarting -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<IEnumerable<WPath>, IEnumerable<NodeAspect>>>> IFileSystemModel.ReadNodesCompleted
		{
			add { InternalController.ReadNodesCompleted += value; }
			remove { InternalController.ReadNodesCompleted -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<IEnumerable<WPath>, IEnumerable<NodeAspect>>>> IFileSystemModel.ReadNodesFailed
		{
			add { InternalController.ReadNodesFailed += value; }
			remove { InternalController.ReadNodesFailed -= value; }
		}

		event EventHandler<OperationStartingEventArgs<WPath>> IFileSystemModel.ReadNodeStarting
		{
			add { InternalController.ReadNodeStarting += value; }
			remove { InternalController.ReadNodeStarting -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<WPath, NodeAspect>>> IFileSystemModel.ReadNodeCompleted
		{
			add { InternalController.ReadNodeCompleted += value; }
			remove { InternalController.ReadNodeCompleted -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<WPath, NodeAspect>>> IFileSystemModel.ReadNodeFailed
		{
			add { InternalController.ReadNodeFailed += value; }
			remove { InternalController.ReadNodeFailed -= value; }
		}

		event EventHandler<OperationStartingEventArgs<NodeAspect>> IFileSystemModel.IsValidStarting
		{
			add { InternalController.IsValidStarting += value; }
			remove { InternalController.IsValidStarting -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, bool>>> IFileSystemModel.IsValidCompleted
		{
			add { InternalController.IsValidCompleted += value; }
			remove { InternalController.IsValidCompleted -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, bool>>> IFileSystemModel.IsValidFailed
		{
			add { InternalController.IsValidFailed += value; }
			remove { InternalController.IsValidFailed -= value; }
		}

		event EventHandler<OperationStartingEventArgs<NodeAspect>> IFileSystemModel.DeleteStarting
		{
			add { InternalController.DeleteStarting += value; }
			remove { InternalController.DeleteStarting -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<NodeAspect>> IFileSystemModel.DeleteCompleted
		{
			add { InternalController.DeleteCompleted += value; }
			remove { InternalController.DeleteCompleted -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<NodeAspect>> IFileSystemModel.DeleteFailed
		{
			add { InternalController.DeleteFailed += value; }
			remove { InternalController.DeleteFailed -= value; }
		}

		event EventHandler<OperationStartingEventArgs<Tuple<string, NodeAspect>>> IFileSystemModel.RenameStarting
		{
			add { InternalController.RenameStarting += value; }
			remove { InternalController.RenameStarting -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<string, NodeAspect>>> IFileSystemModel.RenameCompleted
		{
			add { InternalController.RenameCompleted += value; }
			remove { InternalController.RenameCompleted -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, NodeAspect>>> IFileSystemModel.RenameFailed
		{
			add { InternalController.RenameFailed += value; }
			remove { InternalController.RenameFailed -= value; }
		}

		event EventHandler<OperationStartingEventArgs<NodeAspect>> IFileSystemModel.GetPathStarting
		{
			add { InternalController.GetPathStarting += value; }
			remove { InternalController.GetPathStarting -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, WPath>>> IFileSystemModel.GetPathCompleted
		{
			add { InternalController.GetPathCompleted += value; }
			remove { InternalController.GetPathCompleted -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, WPath>>> IFileSystemModel.GetPathFailed
		{
			add { InternalController.GetPathFailed += value; }
			remove { InternalController.GetPathFailed -= value; }
		}

		event EventHandler<OperationStartingEventArgs<Tuple<NodeAspect, NodeAspect>>> IFileSystemModel.CopyStarting
		{
			add { InternalController.CopyStarting += value; }
			remove { InternalController.CopyStarting -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<WPath, NodeAspect, NodeAspect>>> IFileSystemModel.CopyCompleted
		{
			add { InternalController.CopyCompleted += value; }
			remove { InternalController.CopyCompleted -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, NodeAspect>>> IFileSystemModel.CopyFailed
		{
			add { InternalController.CopyFailed += value; }
			remove { InternalController.CopyFailed -= value; }
		}

		event EventHandler<OperationStartingEventArgs<Tuple<NodeAspect, NodeAspect>>> IFileSystemModel.MoveStarting
		{
			add { InternalController.MoveStarting += value; }
			remove { InternalController.MoveStarting -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, NodeAspect>>> IFileSystemModel.MoveCompleted
		{
			add { InternalController.MoveCompleted += value; }
			remove { InternalController.MoveCompleted -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, NodeAspect>>> IFileSystemModel.MoveFailed
		{
			add { InternalController.MoveFailed += value; }
			remove { InternalController.MoveFailed -= value; }
		}

		event EventHandler<OperationStartingEventArgs<NodeAspect>> IFileSystemModel.CreateStarting
		{
			add { InternalController.CreateStarting += value; }
			remove { InternalController.CreateStarting -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<NodeAspect>> IFileSystemModel.CreateCompleted
		{
			add { InternalController.CreateCompleted += value; }
			remove { InternalController.CreateCompleted -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<NodeAspect>> IFileSystemModel.CreateFailed
		{
			add { InternalController.CreateFailed += value; }
			remove { InternalController.CreateFailed -= value; }
		}

		event EventHandler<OperationStartingEventArgs<Tuple<NodeAspect, NodeContent>>> IFileSystemModel.SaveContentStarting
		{
			add { InternalController.SaveContentStarting += value; }
			remove { InternalController.SaveContentStarting -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, NodeContent>>> IFileSystemModel.SaveContentCompleted
		{
			add { InternalController.SaveContentCompleted += value; }
			remove { InternalController.SaveContentCompleted -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<NodeAspect>> IFileSystemModel.SaveContentFailed
		{
			add { InternalController.SaveContentFailed += value; }
			remove { InternalController.SaveContentFailed -= value; }
		}

		event EventHandler<OperationStartingEventArgs<Tuple<NodeAspect, NodeAttributes>>> IFileSystemModel.SetAttributesStarting
		{
			add { InternalController.SetAttributesStarting += value; }
			remove { InternalController.SetAttributesStarting -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, NodeAttributes>>> IFileSystemModel.SetAttributesCompleted
		{
			add { InternalController.SetAttributesCompleted += value; }
			remove { InternalController.SetAttributesCompleted -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<NodeAspect>> IFileSystemModel.SetAttributesFailed
		{
			add { InternalController.SetAttributesFailed += value; }
			remove { InternalController.SetAttributesFailed -= value; }
		}

		event EventHandler<OperationStartingEventArgs<Tuple<NodeAspect, string>>> IFileSystemModel.GetPropertyStarting
		{
			add { InternalController.GetPropertyStarting += value; }
			remove { InternalController.GetPropertyStarting -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, string, object>>> IFileSystemModel.GetPropertyCompleted
		{
			add { InternalController.GetPropertyCompleted += value; }
			remove { InternalController.GetPropertyCompleted -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, string, object>>> IFileSystemModel.GetPropertyFailed
		{
			add { InternalController.GetPropertyFailed += value; }
			remove { InternalController.GetPropertyFailed -= value; }
		}

		event EventHandler<OperationStartingEventArgs<Tuple<NodeAspect, string, object>>> IFileSystemModel.SetPropertyStarting
		{
			add { InternalController.SetPropertyStarting += value; }
			remove { InternalController.SetPropertyStarting -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, string, object>>> IFileSystemModel.SetPropertyCompleted
		{
			add { InternalController.SetPropertyCompleted += value; }
			remove { InternalController.SetPropertyCompleted -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, string>>> IFileSystemModel.SetPropertyFailed
		{
			add { InternalController.SetPropertyFailed += value; }
			remove { InternalController.SetPropertyFailed -= value; }
		}

		event EventHandler<OperationStartingEventArgs<Tuple<NodeAspect, NodeTimeInfo>>> IFileSystemModel.SetTimeInfoStarting
		{
			add { InternalController.SetTimeInfoStarting += value; }
			remove { InternalController.SetTimeInfoStarting -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, NodeTimeInfo>>> IFileSystemModel.SetTimeInfoCompleted
		{
			add { InternalController.SetTimeInfoCompleted += value; }
			remove { InternalController.SetTimeInfoCompleted -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<NodeAspect>> IFileSystemModel.SetTimeInfoFailed
		{
			add { InternalController.SetTimeInfoFailed += value; }
			remove { InternalController.SetTimeInfoFailed -= value; }
		}

		event EventHandler<OperationStartingEventArgs<NodeAspect>> IFileSystemModel.GetLengthStarting
		{
			add { InternalController.GetLengthStarting += value; }
			remove { InternalController.GetLengthStarting -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, long>>> IFileSystemModel.GetLengthCompleted
		{
			add { InternalController.GetLengthCompleted += value; }
			remove { InternalController.GetLengthCompleted -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, long>>> IFileSystemModel.GetLengthFailed
		{
			add { InternalController.GetLengthFailed += value; }
			remove { InternalController.GetLengthFailed -= value; }
		}

		event EventHandler<OperationStartingEventArgs<NodeAspect>> IFileSystemModel.GetAttributesStarting
		{
			add { InternalController.GetAttributesStarting += value; }
			remove { InternalController.GetAttributesStarting -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, NodeAttributes>>> IFileSystemModel.GetAttributesCompleted
		{
			add { InternalController.GetAttributesCompleted += value; }
			remove { InternalController.GetAttributesCompleted -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, NodeAttributes>>> IFileSystemModel.GetAttributesFailed
		{
			add { InternalController.GetAttributesFailed += value; }
			remove { InternalController.GetAttributesFailed -= value; }
		}

		event EventHandler<OperationStartingEventArgs<NodeAspect>> IFileSystemModel.GetTimeInfoStarting
		{
			add { InternalController.GetTimeInfoStarting += value; }
			remove { InternalController.GetTimeInfoStarting -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, NodeTimeInfo>>> IFileSystemModel.GetTimeInfoCompleted
		{
			add { InternalController.GetTimeInfoCompleted += value; }
			remove { InternalController.GetTimeInfoCompleted -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, NodeTimeInfo>>> IFileSystemModel.GetTimeInfoFailed
		{
			add { InternalController.GetTimeInfoFailed += value; }
			remove { InternalController.GetTimeInfoFailed -= value; }
		}

		event EventHandler<OperationStartingEventArgs<NodeAspect>> IFileSystemModel.GetChildrenStarting
		{
			add { InternalController.GetChildrenStarting += value; }
			remove { InternalController.GetChildrenStarting -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, NodeType, IEnumerable<NodeAspect>>>> IFileSystemModel.GetChildrenCompleted
		{
			add { InternalController.GetChildrenCompleted += value; }
			remove { InternalController.GetChildrenCompleted -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, NodeType, IEnumerable<NodeAspect>>>> IFileSystemModel.GetChildrenFailed
		{
			add { InternalController.GetChildrenFailed += value; }
			remove { InternalController.GetChildrenFailed -= value; }
		}

		event EventHandler<OperationStartingEventArgs<Tuple<NodeAspect, NodeContentParameters>>> IFileSystemModel.GetContentStarting
		{
			add { InternalController.GetContentStarting += value; }
			remove { InternalController.GetContentStarting -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, NodeContentParameters, NodeContent>>> IFileSystemModel.GetContentCompleted
		{
			add { InternalController.GetContentCompleted += value; }
			remove { InternalController.GetContentCompleted -= value; }
		}

		event EventHandler<OperationFinishedEventArgs<Tuple<NodeAspect, NodeContentParameters, NodeContent>>> IFileSystemModel.GetContentFailed
		{
			add { InternalController.GetContentFailed += value; }
			remove { InternalController.GetContentFailed -= value; }
		}

		/// <summary>
		/// Runs DisposeCore through ConcurrencyHelpers.UniqueLockSafe, keyed by this instance's
		/// session GUID, and passes Unit in and out because that helper expects a function.
		/// </summary>
		public void Dispose()
		{
			ConcurrencyHelpers.UniqueLockSafe<Unit, Unit>(DisposeCore, sessionGuid)(Unit.Value);
		}

		/// <summary>
		/// Gets the controller for a nested directory. A null or empty path throws
		/// ArgumentException, and a path that reads as anything other than a DirectoryNode throws
		/// MissingNodeException with the requested path.
		/// </summary>
		public RFileSystemController GetRFileSystemController(NodePath directory)
		{
			if (NodePath.IsNullOrEmpty(directory))
			{
				throw new ArgumentException("directory");
			}

			var directoryNode = Read(directory) as DirectoryNode;
			if (directoryNode == null)
			{
				throw new MissingNodeException(directory.StringPath);
			}

			// The directory node builds its own file system, and the controller is taken from it
			// through the interface-provider lookup.
			return ((IInterfaceProvider)directoryNode.CreateFileSystem()).GetInterface<RFileSystemController>();
		}

		/// <summary>
		/// Reads several nodes in one call to the model and turns each returned aspect into a node
		/// at the path requested for it.
		/// </summary>
		public IEnumerable<NodeBase> Read(IEnumerable<WPath> paths)
		{
			if (paths == null)
			{
				throw new ArgumentNullException(nameof(paths));
			}
			// The input is copied into an array so it is enumerated only once, and the index used
			// below refers to the same sequence the model received.
			WPath[] pathsArray = paths.ToArray();
			if (!pathsArray.Any())
			{
				// An empty request returns an empty sequence without calling the model, so
				// ReadNodes is never asked for zero paths.
				return Enumerable.Empty<NodeBase>();
			}
			// Each aspect is paired with the path at the same position, which relies on the model
			// returning one aspect per path in request order. ToArray runs the conversion inside
			// this call rather than on later enumeration.
			return ((INodeReader)InternalController).ReadNodes(pathsArray).Select((nodeAspect, index) =>
			{
				return CreateNode(pathsArray[index], nodeAspect);
			}).ToArray();
		}

		/// <summary>
		/// Each string is parsed against the model's root path. Because ParseRelativePath is called
		/// per element, the root directory is read again for every string.
		/// </summary>
		public IEnumerable<NodeBase> Read(IEnumerable<string> paths)
		{
			if (paths == null)
			{
				throw new ArgumentNullException(nameof(paths));
			}
			return Read(paths.Select(ParseRelativePath));
		}

		/// <summary>
		/// Converts the path to a WPath on this drive, reads the single aspect and turns it into a
		/// node, relocating it as CreateNode decides.
		/// </summary>
		public NodeBase Read(NodePath path)
		{
			WPath wPath = ToWPath(path);
			NodeAspect nodeAspect = ((INodeReader)InternalController).ReadNode(wPath);
			return CreateNode(wPath, nodeAspect);
		}

		public bool Exists(NodePath path)
		{
			WPath wPath = ToWPath(path);
			return ((INodeReader)InternalController).Exists(wPath);
		}

		/// <summary>
		/// Asks the model whether the aspect behind the given node is still valid in this file
		/// system.
		/// </summary>
		public bool Contains(NodeBase p0)
		{
			return ((INodeReader)InternalController).IsValid(p0.ToAspect());
		}

		/// <summary>
		/// Unlike CreateNode, this conversion does not pass this controller to
		/// NodeConverter.ToNode.
		/// </summary>
		public DirectoryNode GetRootDirectory()
		{
			return NodeConverter.ToNode<DirectoryNode>(((INodeReader)InternalController).GetRootDirectory());
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// <para>Result is <see cref="IdentificationName"/> constant.</para>
		/// </summary>
		/// <returns>Result of operation.</returns>
		public override string ToString()
		{
			return IdentificationName;
		}

		/// <summary>
		/// Both overloads return the controller from the provider's RFileSystemController value,
		/// which creates it if that value is lazy and not yet evaluated.
		/// </summary>
		public static RFileSystemController GetRFileSystem(ReadOnlyFileSystemProvider controller)
		{
			return controller.RFileSystemController.Value;
		}

		public static RFileSystemController GetRFileSystem(ReadWriteFileSystemProvider controller)
		{
			return controller.RFileSystemController.Value;
		}

		/// <summary>
		/// The given model is used as is, without the wrappers applied by the memory factories. The
		/// controller still sets itself as the model's Owner when the model is first used.
		/// </summary>
		public static RFileSystemController Create(IFileSystemModel model)
		{
			return new RFileSystemController(() => model, null);
		}

		/// <summary>
		/// Null settings fall back to the defaults. The drive name comes from the shared
		/// unique-name provider, using the memory key.
		/// </summary>
		public static RFileSystemController CreateMemoryFileSystem(FileSystemProviderSettings settings)
		{
			settings = settings ?? FileSystemProviderSettings.Default;
			return ConvertToRFileSystem(uniqueNameProvider.GetUniqueName(memoryDriveNameKey), settings);
		}

		/// <summary>
		/// Same as the other overload, but the caller supplies the drive name, and it is passed
		/// through unchanged.
		/// </summary>
		public static RFileSystemController CreateMemoryFileSystem(string driveName, FileSystemProviderSettings settings)
		{
			settings = settings ?? FileSystemProviderSettings.Default;
			return ConvertToRFileSystem(driveName, settings);
		}

		/// <summary>
		/// Default settings with a generated name. IsConfigured is passed as false because no
		/// settings were supplied.
		/// </summary>
		public static RFileSystemController CreateVirtualFileSystem()
		{
			return CreateVirtualFileSystem(uniqueNameProvider.GetUniqueName(virtualDriveNameKey));
		}

		public static RFileSystemController CreateVirtualFileSystem(string driveName)
		{
			return CreateCompositeFileSystem(driveName, FileSystemProviderSettings.Default, false);
		}

		/// <summary>
		/// Null settings fall back to the defaults. A null or empty DriveName in the settings is
		/// replaced by a generated virtual-drive name, and IsConfigured is passed as true.
		/// </summary>
		public static RFileSystemController CreateVirtualFileSystem(FileSystemProviderSettings settings)
		{
			settings = settings ?? FileSystemProviderSettings.Default;
			string driveName = string.IsNullOrEmpty(settings.DriveName) ? uniqueNameProvider.GetUniqueName(virtualDriveNameKey) : settings.DriveName;
			return CreateCompositeFileSystem(driveName, settings, true);
		}

		/// <summary>
		/// Builds a controller over a composite model that starts with an empty mounted-file-system
		/// collection. The model itself is built only when the controller first needs it.
		/// </summary>
		private static RFileSystemController CreateCompositeFileSystem(string driveName, FileSystemProviderSettings settings, bool fromSettings = false)
		{
			// This clone is captured for the provider setup and also passed to the constructor,
			// which clones it again for the Settings property.
			FileSystemProviderSettings instanceSettings = settings.Clone();
			return new RFileSystemController(() =>
			{
				// EnableRegistrationAsDrive is read from the caller's settings object when the
				// model is first built, while the provider setup below uses the clone taken on
				// entry.
				var options = new CompositeFileSystemOptions
				{
					IsConfigured = fromSettings,
					EnableRegistrationAsDrive = settings.EnableRegistrationAsDrive
				};
				IFileSystemModel model = new CompositeFileSystemModel(driveName, new MountedFileSystemCollection(Enumerable.Empty<INodeOperations>()), options);
				model = FileSystemProviderSetup.SetupFirstLevelProviders(instanceSettings, model);
				return model;
			}, null, instanceSettings);
		}

		/// <summary>
		/// The notifier is served through FileSystemNotifierProvider so it is created on demand.
		/// Every other interface goes through the base lookup.
		/// </summary>
		public override TInterface GetInterface<TInterface>()
		{
			if (typeof(TInterface) == typeof(FileSystemNotifier))
			{
				return (object)FileSystemNotifierProvider as TInterface;
			}
			return base.GetInterface<TInterface>();
		}

		/// <summary>
		/// A plain read-only provider gets its model wrapped as read-only.
		/// </summary>
		internal static RFileSystemController CreateReadOnlyRFileSystem(ReadOnlyFileSystemProvider vfsProvider, FileSystemProviderSettings settings)
		{
			return CreateReadOnlyRFileSystem(vfsProvider, true, settings);
		}

		/// <summary>
		/// A read-write provider goes through the same path, but its model is left unwrapped.
		/// </summary>
		internal static RFileSystemController CreateReadOnlyRFileSystem(ReadWriteFileSystemProvider vfsProvider, FileSystemProviderSettings settings)
		{
			return CreateReadOnlyRFileSystem(vfsProvider, false, settings);
		}

		/// <summary>
		/// Builds an absolute WPath on this drive from the normalized segments of the path. Reading
		/// DriveName builds the model if needed.
		/// </summary>
		private WPath ToWPath(NodePath path)
		{
			return WPath.Create(DriveName, path.GetNormalizedPath().GetSegments());
		}

		/// <summary>
		/// Disposes the model first, which builds it if it was never used, and then the notifier.
		/// The notifier slot is read directly, so disposing never creates a notifier.
		/// </summary>
		private void DisposeRecursive()
		{
			((IDisposable)InternalController).Dispose();
			if (notifierProvider.Value != null)
			{
				notifierProvider.Value.Dispose();
			}
		}

		/// <summary>
		/// Gets the model's root directory and returns its path, which ParseRelativePath uses as
		/// the base for relative strings.
		/// </summary>
		private WPath GetRootPath()
		{
			return ((NodeAspect)((INodeReader)InternalController).GetRootDirectory()).Path;
		}

		/// <summary>
		/// Turns an aspect into a node. If the model marks the aspect as needing relocation, it is
		/// relocated to the requested path first.
		/// </summary>
		private NodeBase CreateNode(WPath path, NodeAspect foundAspect)
		{
			NodeAspect nodeAspect = foundAspect;
			if (nodeAspect.RequiresRelocation)
			{
				nodeAspect = NodeConverter.Relocate(nodeAspect, path, this);
			}
			// Origin is checked before conversion. Only aspects that carry an origin can be
			// relocated by the second step below.
			bool hasOrigin = nodeAspect.Origin != null;
			NodeBase node = NodeConverter.ToNode<NodeBase>(nodeAspect, this);
			NodePath nodePath = node.Path;
			NodePath requestedPath = path.ToNodePath();
			// Example: requesting /a/b.txt returns an aspect with an origin whose node path is
			// /x/B.TXT. The paths differ but the names match ignoring case, so the node is rebuilt
			// at /a/b.txt. Had the node path been /x/c.txt, it would stay at /x/c.txt.
			if (IsPathDifferent(hasOrigin, nodePath, requestedPath) && !IsNameSignificantlyDifferent(nodePath, requestedPath))
			{
				nodeAspect = NodeConverter.Relocate(nodeAspect, path, this);
				// Origin is cleared so the rebuilt node is a plain node at the requested path.
				nodeAspect.Origin = null;
				node = NodeConverter.ToNode<NodeBase>(nodeAspect, this);
			}
			return node;
		}

		/// <summary>
		/// True only when the aspect has an origin and its node path is not equal to the requested
		/// path. Nodes without an origin are never treated as different.
		/// </summary>
		private static bool IsPathDifferent(bool hasOrigin, NodePath nodePath, NodePath requestedPath)
		{
			return hasOrigin && !nodePath.Equals(requestedPath);
		}

		/// <summary>
		/// Returns result of 
		/// <code>
		/// return !p0.FileName.Equals(p1.FileName, StringComparison.OrdinalIgnoreCase);
		/// </code>
		/// </summary>
		private static bool IsNameSignificantlyDifferent(NodePath p0, NodePath p1)
		{
			return !p0.FileName.Equals(p1.FileName, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Builds the structure implementor used by memory file systems, rooted at the directory
		/// separator, with strict checks and drive registration taken from the given settings.
		/// </summary>
		private static IntegralReadOnlyFileSystemStructureImplementor DefaultStructureController(FileSystemProviderSettings settings)
		{
			return new IntegralReadOnlyFileSystemStructureImplementor()
			{
				RootPath = Separators.Directory,
				StrictChecks = settings.EnableStrictChecks,
				EnableRegistrationAsDrive = settings.EnableRegistrationAsDrive
			};
		}

		/// <summary>
		/// Unlike the composite factory, this one builds the model immediately. The steps run in
		/// this order: structure implementor, bare model, initialization of the bare model, then
		/// first-level providers layered on top.
		/// </summary>
		private static RFileSystemController ConvertToRFileSystem(string driveName, FileSystemProviderSettings settings)
		{
			FileSystemProviderSettings instanceSettings = settings.Clone();
			IntegralReadOnlyFileSystemStructureImplementor convertedImplementor = DefaultStructureController(instanceSettings);
			IFileSystemModel convertedModel = new IntegralFileSystemModel(driveName, convertedImplementor);
			((IInitializable)convertedModel).Initialize();
			convertedModel = FileSystemProviderSetup.SetupFirstLevelProviders(instanceSettings, convertedModel);

			return BasicKernelEncapsulation(convertedModel);
		}

		/// <summary>
		/// Wraps the model once, eagerly. The factory returns that same wrapped instance, so it
		/// becomes the controller's model and gets the controller as its Owner.
		/// </summary>
		private static RFileSystemController BasicKernelEncapsulation(IFileSystemModel model)
		{
			IFileSystemModel wrappedModel = ModelWrappers.Wrap(model);
			RFileSystemController instance = new RFileSystemController(() =>
			{
				return wrappedModel;
			}, null);

			return instance;
		}

		/// <summary>
		/// Builds a controller whose model the provider creates on first use, and which keeps the
		/// provider as its structure provider. It then runs the provider's root directory factory
		/// once, so the root is tied to the new controller.
		/// </summary>
		private static RFileSystemController CreateReadOnlyRFileSystem(ReadOnlyFileSystemProvider provider, bool isReadOnly, FileSystemProviderSettings settings)
		{
			var result = new RFileSystemController(() =>
			{
				// The wrapper is chosen when the model is built: read-only providers get
				// ModelWrappers.AsReadOnly, and read-write providers get the identity function.
				Func<IFileSystemModel, IFileSystemModel> wrapper = isReadOnly
					? (Func<IFileSystemModel, IFileSystemModel>)(model => ModelWrappers.AsReadOnly(model))
					: model => model;
				return provider.CreateModel(new[] { wrapper });
			}, provider, settings.Clone());
			// The slot is filled after the controller exists and before the root factory runs, so
			// code reading RootArguments during the factory call on this thread receives the new
			// controller and the provider's callback.
			RootArguments = new CreationArguments
			{
				FileSystem = result,
				RootCreatedCallback = provider.RootCreatedCallback
			};
			// The finally block clears the slot even when the factory throws or returns null.
			// Without it, the arguments would stay on the thread for a later, unrelated read.
			try
			{
				DirectoryNode root = RootNode(provider);
				if (root.OwnerFileSystem == null)
				{
					// The new file system is assigned directly, since the factory may already have
					// taken the arguments from the thread-static slot; the finally block still
					// resets it.
					root.OwnerFileSystem = result;
				}
			}
			finally
			{
				RootArguments = null;
			}
			return result;
		}

		/// <summary>
		/// Calls the provider's root directory factory. A null provider throws
		/// ArgumentNullException, and a null root throws FileSystemException with the null-root
		/// message.
		/// </summary>
		private static DirectoryNode RootNode(ReadOnlyFileSystemProvider readOnlyFileSystemProvider)
		{
			if (readOnlyFileSystemProvider == null)
			{
				throw new ArgumentNullException(nameof(readOnlyFileSystemProvider));
			}
			DirectoryNode root = readOnlyFileSystemProvider.RootDirectoryFactory();
			if (root == null)
			{
				throw new FileSystemException(nullRootDirectoryErrorMessageTemplate);
			}
			return root;
		}

		/// <summary>
		/// Has the Unit-to-Unit shape that UniqueLockSafe&lt;Unit, Unit&gt; expects, and only runs
		/// DisposeRecursive.
		/// </summary>
		private Unit DisposeCore(Unit unit)
		{
			DisposeRecursive();
			return Unit.Value;
		}

		/// <summary>
		/// Parses the string relative to the current root directory path, which is fetched from the
		/// model on each call.
		/// </summary>
		private WPath ParseRelativePath(string path)
		{
			return WPathParser.Parse(path, GetRootPath());
		}

		/// <summary>
		/// Empty types used only as distinct keys for the unique-name provider: one for virtual
		/// drives, one for memory drives.
		/// </summary>
		private class VirtualDriveNameKey
		{
		}

		private class MemoryDriveNameKey
		{
		}

		/// <summary>
		/// Carries the new controller and the provider's root-created callback through the
		/// thread-static RootArguments slot while a provider-backed controller is being created.
		/// </summary>
		internal class CreationArguments
		{
			public RFileSystemController FileSystem
			{
				get;
				set;
			}

			public Action<NodeAspect> RootCreatedCallback
			{
				get;
				set;
			}
		}
	}
}
