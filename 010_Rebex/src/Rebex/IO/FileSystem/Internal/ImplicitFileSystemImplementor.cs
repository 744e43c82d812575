/*
 * Exposes a virtual file system, created lazily from a factory, as a file system implementor. Most
 * interface members delegate straight to that inner system, whose Context is set to this
 * implementor when it is first created. On top of that it adds lookups by NodePath and string that
 * turn virtual nodes into NodeBase objects, rebinding them to the requested path when needed.
 * Static factories build memory, mount and provider-backed instances. The provider-backed path
 * places a continuation in a per-thread slot while the provider's root directory factory runs, and
 * clears it afterwards. The notifier and the RFileSystem view are each created on first use and
 * stored through SafeValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Utils;
using Rebex.IO.FileSystem.Utils;
using Rebex.IO.FileSystem.Internal.Notifications;
using Rebex.IO.FileSystem.Memory;
using Rebex.IO.FileSystem.Notifications;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Implementor that exposes an underlying virtual file system as a file system.
	/// </summary>
	internal sealed class ImplicitFileSystemImplementor : FileSystemImplementor, IObservableVirtualRFileSystem, IVirtualRFileSystem, IVirtualRFileSystemPropertyStore, IVirtualRFileSystemNodeFactory, IDisposable, IVirtualRFileSystemNodeResolver, IRFileSystemProvider
	{
		/// <summary>
		/// Message of the FileSystemException thrown by CreateRootDirectory when the provider's
		/// RootDirectoryFactory returns null.
		/// </summary>
		internal const string NullRootDirectoryErrorMessage = "Root directory is null. Method VirtualReadOnlyRFileSystemImplementor.CreateRootDirectory should return valid root.";

		internal const string OnlyOneConversionMessage = "One of the methods ConvertToRFileSystem/CreateReadOnlyFileSystem must be called only once for every instance of the implementor.";

		/// <summary>
		/// Marker instance passed to ProtocolNames.Next so that generated mount protocol names are
		/// requested under their own key.
		/// </summary>
		private static readonly MountProtocolNameKey MountProtocolKey = new MountProtocolNameKey();

		/// <summary>
		/// Marker instance passed to ProtocolNames.Next when a memory file system is created
		/// without an explicit protocol.
		/// </summary>
		private static readonly MemoryProtocolNameKey MemoryProtocolKey = new MemoryProtocolNameKey();

		/// <summary>
		/// Shared by all instances and used only by the factory methods that take no protocol
		/// argument.
		/// </summary>
		private static readonly ProtocolNameGenerator ProtocolNames = new SequentialProtocolNameGenerator();

		/// <summary>
		/// Holds one continuation per thread. It is written by CreateFromProvider and read, then
		/// cleared, through CurrentContinuation.
		/// </summary>
		private static readonly ThreadLocalSlot<TempVfsImplementorContinuation> ContinuationSlot = new ThreadLocalSlot<TempVfsImplementorContinuation>();

		/// <summary>
		/// Random per-instance key handed to ReentrancyGuard in Dispose. It plays no part in any
		/// path or protocol.
		/// </summary>
		private readonly Guid _id;

		/// <summary>
		/// Empty until the Notifier getter first runs. DisposeCore reads it directly, so a notifier
		/// that was never requested is never created during disposal.
		/// </summary>
		private readonly SafeValue<FileSystemNotifier> _notifier;

		/// <summary>
		/// Empty until the explicit IRFileSystemProvider.RFileSystem getter first builds the
		/// bridge-based file system.
		/// </summary>
		private readonly SafeValue<IRFileSystem> _rFileSystem;

		/// <summary>
		/// Wraps the factory passed to the constructor. Until Value is read, no underlying file
		/// system exists.
		/// </summary>
		private readonly Lazy<IObservableVirtualRFileSystem> _fileSystem;

		/// <summary>
		/// Calls neither the factory nor the provider; it only records them. A null provider is
		/// replaced by a default one that points back to this instance. The settings start as a
		/// clone of the defaults.
		/// </summary>
		internal ImplicitFileSystemImplementor(Func<IObservableVirtualRFileSystem> vfsProviderFunc, FileSystemProvider provider)
		{
			if (vfsProviderFunc == null)
			{
				throw new ArgumentNullException("vfsProviderFunc");
			}

			// Runs on the first read of FileSystem. The new file system gets this implementor as
			// its Context before it is returned, so it is never handed out without it. With this
			// Lazy constructor the factory runs at most once, even when threads race.
			_fileSystem = new Lazy<IObservableVirtualRFileSystem>(() =>
			{
				var fileSystem = vfsProviderFunc();
				fileSystem.Context = this;
				return fileSystem;
			});
			_rFileSystem = new SafeValue<IRFileSystem>();
			_notifier = new SafeValue<FileSystemNotifier>();
			_id = Guid.NewGuid();
			// The default provider receives a Lazy that returns this instance, so it resolves to
			// the implementor without needing it as a direct argument.
			Provider = provider ?? new ImplementorFileSystemProvider(new Lazy<ImplicitFileSystemImplementor>(() => this));
			Settings = FileSystemProviderSettings.Default.Clone();
		}

		/// <summary>
		/// Runs the two-argument constructor first. It then rejects null settings and replaces the
		/// cloned defaults with a clone of the given settings.
		/// </summary>
		internal ImplicitFileSystemImplementor(Func<IObservableVirtualRFileSystem> vfsProviderFunc, FileSystemProvider provider, FileSystemProviderSettings settings)
			: this(vfsProviderFunc, provider)
		{
			if (settings == null)
			{
				throw new ArgumentNullException("settings");
			}
			Settings = settings.Clone();
		}

		/// <summary>
		/// Gets protocol of the underlaying implementation.
		/// </summary>
		public string Protocol
		{
			// Reading the protocol forces the underlying file system to be created if it does not
			// exist yet.
			get { return FileSystem.Protocol; }
		}

		/// <summary>
		/// Gets instance of <see cref="IObservableVirtualRFileSystem"/> (underlaying implementation).
		/// </summary>
		internal IObservableVirtualRFileSystem FileSystem
		{
			// Each member that reads this property may be the one that triggers the lazy factory,
			// including event accessors and Dispose.
			get { return _fileSystem.Value; }
		}

		/// <summary>
		/// Gets notifier of this file system.
		/// </summary>
		internal FileSystemNotifier Notifier
		{
			// Checks for null, builds a candidate and offers it with a predicate that accepts it
			// only while nothing is stored. It then returns the stored value, not the local
			// candidate, so callers get the value that was actually kept.
			get
			{
				if (_notifier.Value == null)
				{
					var value = new FileSystemNotifier(this);
					_notifier.TrySetValue(value, (current, candidate) => current == null);
				}
				return _notifier.Value;
			}
		}

		/// <summary>
		/// Gets settings of this file system.
		/// </summary>
		public FileSystemProviderSettings Settings { get; private set; }

		/// <summary>
		/// Reading is destructive: the getter returns the slot's value and sets it to null, so a
		/// continuation placed by CreateFromProvider can be taken only once on that thread.
		/// </summary>
		internal static TempVfsImplementorContinuation CurrentContinuation
		{
			get
			{
				var value = ContinuationSlot.Value;
				ContinuationSlot.Value = null;
				return value;
			}
			set
			{
				ContinuationSlot.Value = value;
			}
		}

		/// <summary>
		/// Either the provider given at construction or the default ImplementorFileSystemProvider
		/// created for this instance. The setter lets it be replaced later.
		/// </summary>
		internal FileSystemProvider Provider { get; set; }

		/// <summary>
		/// Built lazily over a VirtualFileSystemBridge of the inner file system. It uses the same
		/// null check and conditional store as Notifier, so the getter always returns the stored
		/// instance.
		/// </summary>
		IRFileSystem IRFileSystemProvider.RFileSystem
		{
			get
			{
				if (_rFileSystem.Value == null)
				{
					var value = RFileSystemFactory.Create(new VirtualFileSystemBridge(FileSystem));
					_rFileSystem.TrySetValue(value, (current, candidate) => current == null);
				}
				return _rFileSystem.Value;
			}
		}

		#region IVirtualRFileSystemPropertyStore
		/// <summary>
		/// Property reads and writes are forwarded unchanged. As with the other explicit members,
		/// the first call can trigger creation of the underlying file system.
		/// </summary>
		T IVirtualRFileSystemPropertyStore.GetProperty<T>(object node, string name)
		=> FileSystem.GetProperty<T>(node, name);

		void IVirtualRFileSystemPropertyStore.SetProperty<T>(object node, string name, T value)
		=> FileSystem.SetProperty<T>(node, name, value);
		#endregion

		#region IVirtualRFileSystemNodeFactory
		/// <summary>
		/// Node creation is delegated to the inner file system. The parent and options are passed
		/// through as given.
		/// </summary>
		IVirtualRFileSystemFile IVirtualRFileSystemNodeFactory.CreateFileNode(string name, IVirtualRFileSystemDirectory parent, NodeCreationOptions options)
		=> FileSystem.CreateFileNode(name, parent, options);

		IVirtualRFileSystemLink IVirtualRFileSystemNodeFactory.CreateLinkNode(string name, IVirtualRFileSystemDirectory parent, NodeCreationOptions options)
		=> FileSystem.CreateLinkNode(name, parent, options);

		IVirtualRFileSystemDirectory IVirtualRFileSystemNodeFactory.CreateDirectoryNode(string name, IVirtualRFileSystemDirectory parent, NodeCreationOptions options)
		=> FileSystem.CreateDirectoryNode(name, parent, options);
		#endregion

		#region IVirtualRFileSystemNodeResolver
		/// <summary>
		/// Unlike the public GetNodes, this explicit member returns the raw virtual nodes, with no
		/// path binding and no conversion to NodeBase.
		/// </summary>
		IEnumerable<IVirtualRFileSystemNode> IVirtualRFileSystemNodeResolver.GetNodes(IEnumerable<RNode> paths)
		=> FileSystem.GetNodes(paths);

		IEnumerable<T> IVirtualRFileSystemNodeResolver.GetNodes<T>(IEnumerable<RNode> paths)
		=> FileSystem.GetNodes<T>(paths);

		IVirtualRFileSystemNode IVirtualRFileSystemNodeResolver.GetNode(RNode path)
		=> FileSystem.GetNode(path);

		T IVirtualRFileSystemNodeResolver.GetNode<T>(RNode path)
		=> FileSystem.GetNode<T>(path);

		bool IVirtualRFileSystemNodeResolver.Exists(RNode path)
		=> FileSystem.Exists(path);

		bool IVirtualRFileSystemNodeResolver.Exists(IVirtualRFileSystemNode node)
		=> FileSystem.Exists(node);

		/// <summary>
		/// Returns the raw virtual root. The public GetRootDirectory converts it to a DirectoryNode
		/// instead.
		/// </summary>
		IVirtualRFileSystemDirectory IVirtualRFileSystemNodeResolver.GetRootDirectory()
		=> FileSystem.GetRootDirectory();
		#endregion

		/// <summary>
		/// Same value as the public Protocol property; both read it from the inner file system.
		/// </summary>
		string IVirtualRFileSystem.Protocol { get { return FileSystem.Protocol; } }

		FileSystemCapabilities IVirtualRFileSystem.Capabilities { get { return FileSystem.Capabilities; } }

		/// <summary>
		/// Setting Context overwrites the reference to this implementor that the lazy factory
		/// stored on the inner file system.
		/// </summary>
		object IVirtualRFileSystem.Context
		{
			get
			{
				return FileSystem.Context;
			}
			set
			{
				FileSystem.Context = value;
			}
		}

		#region IVirtualRFileSystem - node operations
		/// <summary>
		/// Copy, create, add, move and delete are delegated as they are. Node and RNode overloads
		/// map one-to-one to the inner file system's overloads.
		/// </summary>
		IVirtualRFileSystemNode IVirtualRFileSystem.CopyNode(IVirtualRFileSystemNode original, IVirtualRFileSystemNode newParent)
		=> FileSystem.CopyNode(original, newParent);

		IVirtualRFileSystemNode IVirtualRFileSystem.CopyNode(RNode original, IVirtualRFileSystemNode newParent)
		=> FileSystem.CopyNode(original, newParent);

		IVirtualRFileSystemNode IVirtualRFileSystem.CreateDirectory(IVirtualRFileSystemNode parent, string name)
		=> FileSystem.CreateDirectory(parent, name);

		IVirtualRFileSystemNode IVirtualRFileSystem.CreateDirectory(RNode parent, string name)
		=> FileSystem.CreateDirectory(parent, name);

		IVirtualRFileSystemNode IVirtualRFileSystem.AddNode(IVirtualRFileSystemNode parent, IVirtualRFileSystemNode node)
		=> FileSystem.AddNode(parent, node);

		IVirtualRFileSystemNode IVirtualRFileSystem.AddNode(IVirtualRFileSystemNode parent, RNode path)
		=> FileSystem.AddNode(parent, path);

		IVirtualRFileSystemNode IVirtualRFileSystem.AddNode(RNode parent, IVirtualRFileSystemNode node)
		=> FileSystem.AddNode(parent, node);

		IVirtualRFileSystemNode IVirtualRFileSystem.MoveNode(IVirtualRFileSystemNode nodeToMove, IVirtualRFileSystemNode newParent)
		=> FileSystem.MoveNode(nodeToMove, newParent);

		IVirtualRFileSystemNode IVirtualRFileSystem.MoveNode(RNode originalPath, RNode newPath)
		=> FileSystem.MoveNode(originalPath, newPath);

		IVirtualRFileSystemNode IVirtualRFileSystem.MoveNode(RNode originalPath, IVirtualRFileSystemNode newParent)
		=> FileSystem.MoveNode(originalPath, newParent);

		IVirtualRFileSystemNode IVirtualRFileSystem.MoveNode(IVirtualRFileSystemNode nodeToMove, RNode newPath)
		=> FileSystem.MoveNode(nodeToMove, newPath);

		IVirtualRFileSystemNode IVirtualRFileSystem.DeleteNode(IVirtualRFileSystemNode node)
		=> FileSystem.DeleteNode(node);

		IVirtualRFileSystemNode IVirtualRFileSystem.DeleteNode(RNode path)
		=> FileSystem.DeleteNode(path);
		#endregion

		#region IVirtualRFileSystem - content and attributes
		/// <summary>
		/// Content, attribute, size, time and child queries are delegated unchanged. The inner file
		/// system decides how detached or missing nodes are handled.
		/// </summary>
		NodeContent IVirtualRFileSystem.GetContent(RNode path, NodeContentParameters parameters)
		=> FileSystem.GetContent(path, parameters);

		NodeContent IVirtualRFileSystem.GetContent(IVirtualRFileSystemNode node, NodeContentParameters parameters)
		=> FileSystem.GetContent(node, parameters);

		IVirtualRFileSystemNode IVirtualRFileSystem.SetContent(RNode path, NodeContent content)
		=> FileSystem.SetContent(path, content);

		IVirtualRFileSystemNode IVirtualRFileSystem.SetContent(IVirtualRFileSystemNode node, NodeContent content)
		=> FileSystem.SetContent(node, content);

		IVirtualRFileSystemNode IVirtualRFileSystem.SetAttributes(IVirtualRFileSystemNode node, NodeAttributes attributes)
		=> FileSystem.SetAttributes(node, attributes);

		IVirtualRFileSystemNode IVirtualRFileSystem.SetAttributes(RNode path, NodeAttributes attributes)
		=> FileSystem.SetAttributes(path, attributes);

		long IVirtualRFileSystem.GetSize(IVirtualRFileSystemNode node)
		=> FileSystem.GetSize(node);

		long IVirtualRFileSystem.GetSize(RNode path)
		=> FileSystem.GetSize(path);

		NodeAttributes IVirtualRFileSystem.GetAttributes(IVirtualRFileSystemNode node)
		=> FileSystem.GetAttributes(node);

		NodeAttributes IVirtualRFileSystem.GetAttributes(RNode path)
		=> FileSystem.GetAttributes(path);

		NodeTimeInfo IVirtualRFileSystem.GetTimeInfo(IVirtualRFileSystemNode node)
		=> FileSystem.GetTimeInfo(node);

		NodeTimeInfo IVirtualRFileSystem.GetTimeInfo(RNode path)
		=> FileSystem.GetTimeInfo(path);

		IVirtualRFileSystemNode IVirtualRFileSystem.SetTimeInfo(IVirtualRFileSystemNode node, NodeTimeInfo timeInfo)
		=> FileSystem.SetTimeInfo(node, timeInfo);

		IVirtualRFileSystemNode IVirtualRFileSystem.SetTimeInfo(RNode path, NodeTimeInfo timeInfo)
		=> FileSystem.SetTimeInfo(path, timeInfo);

		IEnumerable<T> IVirtualRFileSystem.GetChildren<T>(IVirtualRFileSystemNode node, NodeType resultFilter)
		=> FileSystem.GetChildren<T>(node, resultFilter);

		IEnumerable<T> IVirtualRFileSystem.GetChildren<T>(RNode path, NodeType resultFilter)
		=> FileSystem.GetChildren<T>(path, resultFilter);

		RNode IVirtualRFileSystem.GetPathToParent(IVirtualRFileSystemNode node)
		=> FileSystem.GetPathToParent(node);
		#endregion

		#region IObservableVirtualRFileSystem
		/// <summary>
		/// Each event accessor attaches the handler to, or detaches it from, the inner file system
		/// itself. Handlers therefore see the sender that system raises with, and subscribing
		/// forces that system to be created.
		/// </summary>
		event EventHandler<BeforeOperationEventArgs<object>> IObservableVirtualRFileSystem.BeforeGetRootDirectory
		{
			add { FileSystem.BeforeGetRootDirectory += value; }
			remove { FileSystem.BeforeGetRootDirectory -= value; }
		}

		event EventHandler<AfterOperationEventArgs<IVirtualRFileSystemDirectory>> IObservableVirtualRFileSystem.AfterGetRootDirectory
		{
			add { FileSystem.AfterGetRootDirectory += value; }
			remove { FileSystem.AfterGetRootDirectory -= value; }
		}

		event EventHandler<AfterOperationEventArgs<IVirtualRFileSystemDirectory>> IObservableVirtualRFileSystem.GetRootDirectoryFinished
		{
			add { FileSystem.GetRootDirectoryFinished += value; }
			remove { FileSystem.GetRootDirectoryFinished -= value; }
		}

		event EventHandler<BeforeOperationEventArgs<IEnumerable<RNode>>> IObservableVirtualRFileSystem.BeforeGetNodes
		{
			add { FileSystem.BeforeGetNodes += value; }
			remove { FileSystem.BeforeGetNodes -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IEnumerable<RNode>, IEnumerable<IVirtualRFileSystemNode>>>> IObservableVirtualRFileSystem.AfterGetNodes
		{
			add { FileSystem.AfterGetNodes += value; }
			remove { FileSystem.AfterGetNodes -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IEnumerable<RNode>, IEnumerable<IVirtualRFileSystemNode>>>> IObservableVirtualRFileSystem.GetNodesFinished
		{
			add { FileSystem.GetNodesFinished += value; }
			remove { FileSystem.GetNodesFinished -= value; }
		}

		event EventHandler<BeforeOperationEventArgs<RNode>> IObservableVirtualRFileSystem.BeforeGetNode
		{
			add { FileSystem.BeforeGetNode += value; }
			remove { FileSystem.BeforeGetNode -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<RNode, IVirtualRFileSystemNode>>> IObservableVirtualRFileSystem.AfterGetNode
		{
			add { FileSystem.AfterGetNode += value; }
			remove { FileSystem.AfterGetNode -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<RNode, IVirtualRFileSystemNode>>> IObservableVirtualRFileSystem.GetNodeFinished
		{
			add { FileSystem.GetNodeFinished += value; }
			remove { FileSystem.GetNodeFinished -= value; }
		}

		event EventHandler<BeforeOperationEventArgs<IVirtualRFileSystemNode>> IObservableVirtualRFileSystem.BeforeExists
		{
			add { FileSystem.BeforeExists += value; }
			remove { FileSystem.BeforeExists -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, bool>>> IObservableVirtualRFileSystem.AfterExists
		{
			add { FileSystem.AfterExists += value; }
			remove { FileSystem.AfterExists -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, bool>>> IObservableVirtualRFileSystem.ExistsFinished
		{
			add { FileSystem.ExistsFinished += value; }
			remove { FileSystem.ExistsFinished -= value; }
		}

		event EventHandler<BeforeOperationEventArgs<IVirtualRFileSystemNode>> IObservableVirtualRFileSystem.BeforeDeleteNode
		{
			add { FileSystem.BeforeDeleteNode += value; }
			remove { FileSystem.BeforeDeleteNode -= value; }
		}

		event EventHandler<AfterOperationEventArgs<IVirtualRFileSystemNode>> IObservableVirtualRFileSystem.AfterDeleteNode
		{
			add { FileSystem.AfterDeleteNode += value; }
			remove { FileSystem.AfterDeleteNode -= value; }
		}

		event EventHandler<AfterOperationEventArgs<IVirtualRFileSystemNode>> IObservableVirtualRFileSystem.DeleteNodeFinished
		{
			add { FileSystem.DeleteNodeFinished += value; }
			remove { FileSystem.DeleteNodeFinished -= value; }
		}

		event EventHandler<BeforeOperationEventArgs<Tuple<string, IVirtualRFileSystemNode>>> IObservableVirtualRFileSystem.BeforeCreateDirectory
		{
			add { FileSystem.BeforeCreateDirectory += value; }
			remove { FileSystem.BeforeCreateDirectory -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<string, IVirtualRFileSystemNode>>> IObservableVirtualRFileSystem.AfterCreateDirectory
		{
			add { FileSystem.AfterCreateDirectory += value; }
			remove { FileSystem.AfterCreateDirectory -= value; }
		}

		event EventHandler<AfterOperationEventArgs<IVirtualRFileSystemNode>> IObservableVirtualRFileSystem.CreateDirectoryFinished
		{
			add { FileSystem.CreateDirectoryFinished += value; }
			remove { FileSystem.CreateDirectoryFinished -= value; }
		}

		event EventHandler<BeforeOperationEventArgs<IVirtualRFileSystemNode>> IObservableVirtualRFileSystem.BeforeGetPathToParent
		{
			add { FileSystem.BeforeGetPathToParent += value; }
			remove { FileSystem.BeforeGetPathToParent -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, RNode>>> IObservableVirtualRFileSystem.AfterGetPathToParent
		{
			add { FileSystem.AfterGetPathToParent += value; }
			remove { FileSystem.AfterGetPathToParent -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, RNode>>> IObservableVirtualRFileSystem.GetPathToParentFinished
		{
			add { FileSystem.GetPathToParentFinished += value; }
			remove { FileSystem.GetPathToParentFinished -= value; }
		}

		event EventHandler<BeforeOperationEventArgs<Tuple<IVirtualRFileSystemNode, IVirtualRFileSystemNode>>> IObservableVirtualRFileSystem.BeforeMoveNode
		{
			add { FileSystem.BeforeMoveNode += value; }
			remove { FileSystem.BeforeMoveNode -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<RNode, IVirtualRFileSystemNode, IVirtualRFileSystemNode>>> IObservableVirtualRFileSystem.AfterMoveNode
		{
			add { FileSystem.AfterMoveNode += value; }
			remove { FileSystem.AfterMoveNode -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, IVirtualRFileSystemNode>>> IObservableVirtualRFileSystem.MoveNodeFinished
		{
			add { FileSystem.MoveNodeFinished += value; }
			remove { FileSystem.MoveNodeFinished -= value; }
		}

		event EventHandler<BeforeOperationEventArgs<Tuple<IVirtualRFileSystemNode, IVirtualRFileSystemNode>>> IObservableVirtualRFileSystem.BeforeCopyNode
		{
			add { FileSystem.BeforeCopyNode += value; }
			remove { FileSystem.BeforeCopyNode -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, IVirtualRFileSystemNode>>> IObservableVirtualRFileSystem.AfterCopyNode
		{
			add { FileSystem.AfterCopyNode += value; }
			remove { FileSystem.AfterCopyNode -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, IVirtualRFileSystemNode>>> IObservableVirtualRFileSystem.CopyNodeFinished
		{
			add { FileSystem.CopyNodeFinished += value; }
			remove { FileSystem.CopyNodeFinished -= value; }
		}

		event EventHandler<BeforeOperationEventArgs<IVirtualRFileSystemNode>> IObservableVirtualRFileSystem.BeforeAddNode
		{
			add { FileSystem.BeforeAddNode += value; }
			remove { FileSystem.BeforeAddNode -= value; }
		}

		event EventHandler<AfterOperationEventArgs<IVirtualRFileSystemNode>> IObservableVirtualRFileSystem.AfterAddNode
		{
			add { FileSystem.AfterAddNode += value; }
			remove { FileSystem.AfterAddNode -= value; }
		}

		event EventHandler<AfterOperationEventArgs<IVirtualRFileSystemNode>> IObservableVirtualRFileSystem.AddNodeFinished
		{
			add { FileSystem.AddNodeFinished += value; }
			remove { FileSystem.AddNodeFinished -= value; }
		}

		event EventHandler<BeforeOperationEventArgs<Tuple<IVirtualRFileSystemNode, NodeContent>>> IObservableVirtualRFileSystem.BeforeSetContent
		{
			add { FileSystem.BeforeSetContent += value; }
			remove { FileSystem.BeforeSetContent -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, NodeContent>>> IObservableVirtualRFileSystem.AfterSetContent
		{
			add { FileSystem.AfterSetContent += value; }
			remove { FileSystem.AfterSetContent -= value; }
		}

		event EventHandler<AfterOperationEventArgs<IVirtualRFileSystemNode>> IObservableVirtualRFileSystem.SetContentFinished
		{
			add { FileSystem.SetContentFinished += value; }
			remove { FileSystem.SetContentFinished -= value; }
		}

		event EventHandler<BeforeOperationEventArgs<Tuple<IVirtualRFileSystemNode, NodeAttributes>>> IObservableVirtualRFileSystem.BeforeSetAttributes
		{
			add { FileSystem.BeforeSetAttributes += value; }
			remove { FileSystem.BeforeSetAttributes -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, NodeAttributes>>> IObservableVirtualRFileSystem.AfterSetAttributes
		{
			add { FileSystem.AfterSetAttributes += value; }
			remove { FileSystem.AfterSetAttributes -= value; }
		}

		event EventHandler<AfterOperationEventArgs<IVirtualRFileSystemNode>> IObservableVirtualRFileSystem.SetAttributesFinished
		{
			add { FileSystem.SetAttributesFinished += value; }
			remove { FileSystem.SetAttributesFinished -= value; }
		}

		event EventHandler<BeforeOperationEventArgs<Tuple<IVirtualRFileSystemNode, string>>> IObservableVirtualRFileSystem.BeforeGetProperty
		{
			add { FileSystem.BeforeGetProperty += value; }
			remove { FileSystem.BeforeGetProperty -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, string, object>>> IObservableVirtualRFileSystem.AfterGetProperty
		{
			add { FileSystem.AfterGetProperty += value; }
			remove { FileSystem.AfterGetProperty -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, string, object>>> IObservableVirtualRFileSystem.GetPropertyFinished
		{
			add { FileSystem.GetPropertyFinished += value; }
			remove { FileSystem.GetPropertyFinished -= value; }
		}

		event EventHandler<BeforeOperationEventArgs<Tuple<IVirtualRFileSystemNode, string, object>>> IObservableVirtualRFileSystem.BeforeSetProperty
		{
			add { FileSystem.BeforeSetProperty += value; }
			remove { FileSystem.BeforeSetProperty -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, string, object>>> IObservableVirtualRFileSystem.AfterSetProperty
		{
			add { FileSystem.AfterSetProperty += value; }
			remove { FileSystem.AfterSetProperty -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, string>>> IObservableVirtualRFileSystem.SetPropertyFinished
		{
			add { FileSystem.SetPropertyFinished += value; }
			remove { FileSystem.SetPropertyFinished -= value; }
		}

		event EventHandler<BeforeOperationEventArgs<Tuple<IVirtualRFileSystemNode, NodeTimeInfo>>> IObservableVirtualRFileSystem.BeforeSetTimeInfo
		{
			add { FileSystem.BeforeSetTimeInfo += value; }
			remove { FileSystem.BeforeSetTimeInfo -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, NodeTimeInfo>>> IObservableVirtualRFileSystem.AfterSetTimeInfo
		{
			add { FileSystem.AfterSetTimeInfo += value; }
			remove { FileSystem.AfterSetTimeInfo -= value; }
		}

		event EventHandler<AfterOperationEventArgs<IVirtualRFileSystemNode>> IObservableVirtualRFileSystem.SetTimeInfoFinished
		{
			add { FileSystem.SetTimeInfoFinished += value; }
			remove { FileSystem.SetTimeInfoFinished -= value; }
		}

		event EventHandler<BeforeOperationEventArgs<IVirtualRFileSystemNode>> IObservableVirtualRFileSystem.BeforeGetSize
		{
			add { FileSystem.BeforeGetSize += value; }
			remove { FileSystem.BeforeGetSize -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, long>>> IObservableVirtualRFileSystem.AfterGetSize
		{
			add { FileSystem.AfterGetSize += value; }
			remove { FileSystem.AfterGetSize -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, long>>> IObservableVirtualRFileSystem.GetSizeFinished
		{
			add { FileSystem.GetSizeFinished += value; }
			remove { FileSystem.GetSizeFinished -= value; }
		}

		event EventHandler<BeforeOperationEventArgs<IVirtualRFileSystemNode>> IObservableVirtualRFileSystem.BeforeGetAttributes
		{
			add { FileSystem.BeforeGetAttributes += value; }
			remove { FileSystem.BeforeGetAttributes -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, NodeAttributes>>> IObservableVirtualRFileSystem.AfterGetAttributes
		{
			add { FileSystem.AfterGetAttributes += value; }
			remove { FileSystem.AfterGetAttributes -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, NodeAttributes>>> IObservableVirtualRFileSystem.GetAttributesFinished
		{
			add { FileSystem.GetAttributesFinished += value; }
			remove { FileSystem.GetAttributesFinished -= value; }
		}

		event EventHandler<BeforeOperationEventArgs<IVirtualRFileSystemNode>> IObservableVirtualRFileSystem.BeforeGetTimeInfo
		{
			add { FileSystem.BeforeGetTimeInfo += value; }
			remove { FileSystem.BeforeGetTimeInfo -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, NodeTimeInfo>>> IObservableVirtualRFileSystem.AfterGetTimeInfo
		{
			add { FileSystem.AfterGetTimeInfo += value; }
			remove { FileSystem.AfterGetTimeInfo -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, NodeTimeInfo>>> IObservableVirtualRFileSystem.GetTimeInfoFinished
		{
			add { FileSystem.GetTimeInfoFinished += value; }
			remove { FileSystem.GetTimeInfoFinished -= value; }
		}

		event EventHandler<BeforeOperationEventArgs<IVirtualRFileSystemNode>> IObservableVirtualRFileSystem.BeforeGetChildren
		{
			add { FileSystem.BeforeGetChildren += value; }
			remove { FileSystem.BeforeGetChildren -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, NodeType, IEnumerable<IVirtualRFileSystemNode>>>> IObservableVirtualRFileSystem.AfterGetChildren
		{
			add { FileSystem.AfterGetChildren += value; }
			remove { FileSystem.AfterGetChildren -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, NodeType, IEnumerable<IVirtualRFileSystemNode>>>> IObservableVirtualRFileSystem.GetChildrenFinished
		{
			add { FileSystem.GetChildrenFinished += value; }
			remove { FileSystem.GetChildrenFinished -= value; }
		}

		event EventHandler<BeforeOperationEventArgs<Tuple<IVirtualRFileSystemNode, NodeContentParameters>>> IObservableVirtualRFileSystem.BeforeGetContent
		{
			add { FileSystem.BeforeGetContent += value; }
			remove { FileSystem.BeforeGetContent -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, NodeContentParameters, NodeContent>>> IObservableVirtualRFileSystem.AfterGetContent
		{
			add { FileSystem.AfterGetContent += value; }
			remove { FileSystem.AfterGetContent -= value; }
		}

		event EventHandler<AfterOperationEventArgs<Tuple<IVirtualRFileSystemNode, NodeContentParameters, NodeContent>>> IObservableVirtualRFileSystem.GetContentFinished
		{
			add { FileSystem.GetContentFinished += value; }
			remove { FileSystem.GetContentFinished -= value; }
		}
		#endregion

		/// <summary>
		/// DisposeCore is run through ReentrancyGuard.Wrap, keyed by this instance's _id. Because
		/// DisposeCore reads FileSystem, disposing an instance that was never used first creates
		/// its underlying file system.
		/// </summary>
		public void Dispose()
		{
			ReentrancyGuard.Wrap<object>(FuncHelper.FromAction(DisposeCore), _id)();
		}

		/// <summary>
		/// Rejects a null or empty path. It resolves the path through GetNode and throws
		/// MissingNodeException when the result is not a DirectoryNode, which includes a path that
		/// names a file. It then takes the implementor behind the file system that the directory
		/// node creates.
		/// </summary>
		public ImplicitFileSystemImplementor CreateFileSystem(NodePath directory)
		{
			if (NodePath.IsNullOrEmpty(directory))
			{
				throw new ArgumentException("directory");
			}

			var directoryNode = GetNode(directory) as DirectoryNode;
			if (directoryNode == null)
			{
				throw new MissingNodeException(directory.StringPath);
			}

			return ((IFeatureProvider)directoryNode.CreateFileSystem()).GetFeature<ImplicitFileSystemImplementor>();
		}

		/// <summary>
		/// The paths are copied into an array so each result can be matched to its path by
		/// position. This assumes the inner GetNodes returns one node per path, in the same order.
		/// An empty input returns at once, without touching the inner file system. ToArray makes
		/// all conversions happen before returning.
		/// </summary>
		public IEnumerable<NodeBase> GetNodes(IEnumerable<RNode> paths)
		{
			if (paths == null)
			{
				throw new ArgumentNullException("paths");
			}

			var pathArray = paths.ToArray();
			if (!pathArray.Any())
			{
				return Enumerable.Empty<NodeBase>();
			}

			return FileSystem.GetNodes(pathArray).Select((node, index) => ToNode(pathArray[index], node)).ToArray();
		}

		/// <summary>
		/// Each string is parsed against the root path. GetRootPath runs once per element while the
		/// other overload copies the sequence, so the root directory is queried once per string.
		/// </summary>
		public IEnumerable<NodeBase> GetNodes(IEnumerable<string> paths)
		{
			if (paths == null)
			{
				throw new ArgumentNullException("paths");
			}

			return GetNodes(paths.Select(path => RNodeParser.Parse(path, GetRootPath())));
		}

		/// <summary>
		/// Builds an absolute RNode under this implementor's protocol, resolves it, and converts
		/// the result through ToNode so that the requested path is kept where ToNode allows.
		/// </summary>
		public NodeBase GetNode(NodePath path)
		{
			var rPath = ToRNode(path);
			var node = FileSystem.GetNode(rPath);
			return ToNode(rPath, node);
		}

		public bool Exists(NodePath path)
		{
			var rPath = ToRNode(path);
			return FileSystem.Exists(rPath);
		}

		/// <summary>
		/// The NodeBase is turned back into its virtual node before the existence check, so no path
		/// is rebuilt here.
		/// </summary>
		public bool Exists(NodeBase node)
		{
			return FileSystem.Exists(node.ToVirtualNode());
		}

		/// <summary>
		/// The raw root returned by the inner file system is converted to a DirectoryNode without
		/// going through ToNode's path rebinding.
		/// </summary>
		public DirectoryNode GetRootDirectory()
		{
			return NodeConverter.ToNode<DirectoryNode>(FileSystem.GetRootDirectory());
		}

		/// <summary>
		/// Returns the implementor the provider holds lazily. Reading Value may create it at this
		/// point.
		/// </summary>
		public static ImplicitFileSystemImplementor FromProvider(ReadOnlyFileSystemProvider provider)
		{
			return provider.Implementor.Value;
		}

		public static ImplicitFileSystemImplementor FromProvider(ReadWriteFileSystemProvider provider)
		{
			return provider.Implementor.Value;
		}

		/// <summary>
		/// The given file system is returned by the factory on first use. Its Context is then
		/// overwritten with the new implementor, and the default provider is used.
		/// </summary>
		public static ImplicitFileSystemImplementor FromVirtualFileSystem(IObservableVirtualRFileSystem fileSystem)
		{
			return new ImplicitFileSystemImplementor(() => fileSystem, null);
		}

		/// <summary>
		/// The protocol name comes from the shared generator under the memory key. The two
		/// factories differ only in how the name is obtained.
		/// </summary>
		public static ImplicitFileSystemImplementor CreateMemoryFileSystem()
		{
			var protocol = ProtocolNames.Next(MemoryProtocolKey);
			return CreateMemoryFileSystemCore(protocol);
		}

		public static ImplicitFileSystemImplementor CreateMemoryFileSystem(string protocol)
		{
			return CreateMemoryFileSystemCore(protocol);
		}

		/// <summary>
		/// The generated name goes to the public overload, which builds a mount file system that is
		/// not read-only-mount capable.
		/// </summary>
		public static ImplicitFileSystemImplementor CreateMountFileSystem()
		{
			var protocol = ProtocolNames.Next(MountProtocolKey);
			return CreateMountFileSystem(protocol);
		}

		public static ImplicitFileSystemImplementor CreateMountFileSystem(string protocol)
		{
			return CreateMountFileSystemCore(protocol, false);
		}

		/// <summary>
		/// Same name generation as CreateMountFileSystem, but it sets the read-only-mount-capable
		/// option.
		/// </summary>
		public static ImplicitFileSystemImplementor CreateReadOnlyMountFileSystem()
		{
			var protocol = ProtocolNames.Next(MountProtocolKey);
			return CreateMountFileSystemCore(protocol, true);
		}

		/// <summary>
		/// Unlike the memory factory, this one defers building the mount file system until
		/// FileSystem is first read. The mount table starts with no entries. The notifying wrapper
		/// uses the local settings, while the constructor stores a clone of them as this instance's
		/// Settings.
		/// </summary>
		private static ImplicitFileSystemImplementor CreateMountFileSystemCore(string protocol, bool isReadOnlyMountCapable = false)
		{
			var settings = FileSystemProviderSettings.Default.Clone();
			Func<IObservableVirtualRFileSystem> factory = () =>
			{
				var options = new MountFileSystemOptions();
				options.IsReadOnlyMountCapableFileSystem = isReadOnlyMountCapable;
				IObservableVirtualRFileSystem fileSystem = new MountFileSystem(protocol, new MountTable(Enumerable.Empty<IVirtualRFileSystem>()), options);
				fileSystem = NotifyingFileSystemFactory.Create(settings, fileSystem);
				return fileSystem;
			};
			return new ImplicitFileSystemImplementor(factory, null, settings);
		}

		/// <summary>
		/// A request for FileSystemNotifier is answered with Notifier, which creates the notifier
		/// if needed. Every other feature type is left to the base class.
		/// </summary>
		public override T GetFeature<T>()
		{
			if (typeof(T) == typeof(FileSystemNotifier))
			{
				return Notifier as T;
			}
			return base.GetFeature<T>();
		}

		/// <summary>
		/// The read-only and read-write factories share CreateFromProvider and differ only in the
		/// flag that selects the read-only decorator.
		/// </summary>
		internal static ImplicitFileSystemImplementor CreateReadOnly(ReadOnlyFileSystemProvider provider, FileSystemProviderSettings settings)
		{
			return CreateFromProvider(provider, true, settings);
		}

		internal static ImplicitFileSystemImplementor CreateReadWrite(ReadWriteFileSystemProvider provider, FileSystemProviderSettings settings)
		{
			return CreateFromProvider(provider, false, settings);
		}

		/// <summary>
		/// The path is made absolute and passed as its raw string, as the only segment of an RNode
		/// under this implementor's protocol.
		/// </summary>
		private RNode ToRNode(NodePath path)
		{
			return RNode.Create(Protocol, new[] { path.ToAbsolutePath().ToRawString() });
		}

		/// <summary>
		/// The inner file system is disposed first. The notifier is disposed afterwards, and only
		/// if one was ever stored.
		/// </summary>
		private void DisposeCore()
		{
			FileSystem.Dispose();
			if (_notifier.Value != null)
			{
				_notifier.Value.Dispose();
			}
		}

		/// <summary>
		/// Queries the root directory on each call; nothing is cached.
		/// </summary>
		private RNode GetRootPath()
		{
			return FileSystem.GetRootDirectory().Path;
		}

		/// <summary>
		/// A detached node is first bound to the requested path. After conversion, if the node
		/// carried a context and the resulting path differs from the requested one but the file
		/// names match ignoring case, the node is bound again with its context cleared. For
		/// example, a request for /Docs/Report.txt that yields /docs/report.txt is rebound to
		/// /Docs/Report.txt, while one that yields /docs/other.txt is returned as is.
		/// </summary>
		private NodeBase ToNode(RNode path, IVirtualRFileSystemNode virtualNode)
		{
			var node = virtualNode;
			if (node.IsDetached)
			{
				node = NodeConverter.BindToPath(node, path, this);
			}

			// The context is read before conversion because the mismatch check needs to know
			// whether the node came with one. A node without context is never rebound.
			bool hasContext = node.Context != null;
			NodeBase result = NodeConverter.ToNode<NodeBase>(node, this);
			NodePath resultPath = result.Path;
			NodePath requestedPath = path.ToNodePath();
			if (IsPathMismatch(hasContext, resultPath, requestedPath))
			{
				if (!HasDifferentFileName(resultPath, requestedPath))
				{
					node = NodeConverter.BindToPath(node, path, this);
					// Clearing the context before converting again means the second conversion
					// takes its path from the requested binding.
					node.Context = null;
					result = NodeConverter.ToNode<NodeBase>(node, this);
				}
			}
			return result;
		}

		/// <summary>
		/// Nodes without context never count as a mismatch, whatever their converted path is.
		/// </summary>
		private static bool IsPathMismatch(bool hasContext, NodePath resultPath, NodePath requestedPath)
		{
			return hasContext && !resultPath.Equals(requestedPath);
		}

		/// <summary>
		/// Compares only the last path segment, using ordinal case-insensitive comparison, so
		/// directory differences and case differences alone do not count as a different file name.
		/// </summary>
		private static bool HasDifferentFileName(NodePath resultPath, NodePath requestedPath)
		{
			return !resultPath.FileName.Equals(requestedPath.FileName, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Memory file systems built here always report mount support as Supported. Only the
		/// strict-check setting is taken from the given settings.
		/// </summary>
		private static MemoryFileSystemOptions CreateMemoryOptions(FileSystemProviderSettings settings)
		{
			var options = new MemoryFileSystemOptions();
			options.MountFileSystemCapabilityValue = MountFileSystemCapability.Supported;
			options.EnableStrictChecks = settings.EnableStrictChecks;
			return options;
		}

		/// <summary>
		/// Unlike the mount factory, the memory file system is created and initialised right away,
		/// before it is wrapped for notifications and decorated. The implementor built by
		/// FromDecoratedFileSystem gets a separate clone of the defaults as its Settings.
		/// </summary>
		private static ImplicitFileSystemImplementor CreateMemoryFileSystemCore(string protocol)
		{
			var settings = FileSystemProviderSettings.Default.Clone();
			var options = CreateMemoryOptions(settings);
			IObservableVirtualRFileSystem fileSystem = new MemoryFileSystem(protocol, options);
			((IInitializableFileSystem)fileSystem).Initialize();
			fileSystem = NotifyingFileSystemFactory.Create(settings, fileSystem);
			return FromDecoratedFileSystem(fileSystem);
		}

		/// <summary>
		/// Decoration happens once, eagerly. The lazy factory then returns that same decorated
		/// instance, whose Context is set on first use.
		/// </summary>
		private static ImplicitFileSystemImplementor FromDecoratedFileSystem(IObservableVirtualRFileSystem fileSystem)
		{
			var decorated = VirtualFileSystemDecorators.Decorate(fileSystem);
			return new ImplicitFileSystemImplementor(() => decorated, null);
		}

		/// <summary>
		/// The inner file system is created lazily by the provider with a single decorator: the
		/// read-only wrapper when isReadOnly is set, otherwise a pass-through. The root directory,
		/// by contrast, is requested immediately, while this implementor and the provider's node
		/// continuation sit in the current thread's slot.
		/// </summary>
		private static ImplicitFileSystemImplementor CreateFromProvider(ReadOnlyFileSystemProvider provider, bool isReadOnly, FileSystemProviderSettings settings)
		{
			Func<IObservableVirtualRFileSystem> factory = () =>
			{
				Func<IObservableVirtualRFileSystem, IObservableVirtualRFileSystem> decorator;
				if (isReadOnly)
				{
					decorator = VirtualFileSystemDecorators.AsReadOnly;
				}
				else
				{
					decorator = fileSystem => fileSystem;
				}
				return provider.CreateVirtualFileSystem(new[] { decorator });
			};

			var implementor = new ImplicitFileSystemImplementor(factory, provider, settings.Clone());
			// The continuation carries the implementor under construction and the provider's node
			// continuation, so code that runs inside RootDirectoryFactory on this thread can read
			// them through CurrentContinuation.
			var continuation = new TempVfsImplementorContinuation();
			continuation.FileSystem = implementor;
			continuation.VfsNodeContinuation = provider.NodeContinuation;
			CurrentContinuation = continuation;
			try
			{
				var rootDirectory = CreateRootDirectory(provider);
				// A root directory that does not name its owner is attached to this implementor.
				// The local reference is used, because the root factory may already have emptied the slot.
				if (rootDirectory.OwnerImplementor == null)
				{
					rootDirectory.OwnerImplementor = implementor;
				}
			}
			finally
			{
				// Runs even when the root factory throws, so a later call on the same thread never
				// finds this continuation in the slot.
				CurrentContinuation = null;
			}
			return implementor;
		}

		/// <summary>
		/// A null provider throws ArgumentNullException. A factory that returns null throws
		/// FileSystemException with NullRootDirectoryErrorMessage.
		/// </summary>
		private static DirectoryNode CreateRootDirectory(ReadOnlyFileSystemProvider readOnlyFileSystemProvider)
		{
			if (readOnlyFileSystemProvider == null)
			{
				throw new ArgumentNullException("readOnlyFileSystemProvider");
			}

			var rootDirectory = readOnlyFileSystemProvider.RootDirectoryFactory();
			if (rootDirectory == null)
			{
				throw new FileSystemException(NullRootDirectoryErrorMessage);
			}
			return rootDirectory;
		}

		/// <summary>
		/// Empty type whose static instance serves only as the key for generated mount protocol
		/// names.
		/// </summary>
		private class MountProtocolNameKey
		{
		}

		/// <summary>
		/// Empty type whose static instance serves only as the key for generated memory protocol
		/// names.
		/// </summary>
		private class MemoryProtocolNameKey
		{
		}

		/// <summary>
		/// Plain holder handed from CreateFromProvider to code running during root directory
		/// creation. It has no behaviour of its own.
		/// </summary>
		internal class TempVfsImplementorContinuation
		{
			public ImplicitFileSystemImplementor FileSystem { get; set; }

			public Action<IVirtualRFileSystemNode> VfsNodeContinuation { get; set; }
		}
	}
}
