/*
 * Exposes the provider's file-system operations by packing each call's arguments into a closure
 * object that also records the provider as Owner. Most operations then hand the closure's
 * Validate, Execute, Wrap and Finish delegates, together with this class's Read*, On*Starting,
 * On*Executed and On*Completed members, to OperationRunner.Create and run the result with
 * Execute(this). CreateDirectory, CreateFile, DeleteFile and CreateNode instead pass only
 * closure.Execute to OperationRunner.Run. Overloads that take a FileSystemNode turn it into a path
 * with GetNodePath and forward to the path overload, so each operation has a single pipeline.
 * Listener and attach changes go through RunSynchronized, and equality and hashing are defined
 * over the provider's Node.
 */
using System;
using System.Collections.Generic;

namespace Rebex.IO.FileSystem.Internal
{
	internal abstract partial class SynchronizedMemoryFileSystemProvider : IFileSystemProvider, IFileSystem, ILifetime, IRootFileSystemInterface, IDisposable,
		IModalWindowSupportRootFileSystemInterface, IProviderAttachable, IListenerHost, IEquatable<SynchronizedMemoryFileSystemProvider>
	{
		/// <summary>
		/// The first type argument of Create matches the OperationInput payload (here the raw node
		/// sequence) and the last is what operation.Execute returns. Result starts as null and is
		/// passed as the first argument to Create.
		/// </summary>
		public virtual IEnumerable<FileSystemNodePath> GetNodePaths(IEnumerable<FileSystemNode> nodes)
		{
			GetNodePathsClosure closure = new GetNodePathsClosure();
			closure.Nodes = nodes;
			closure.Owner = this;
			closure.Result = null;

			var operation = OperationRunner.Create<IEnumerable<FileSystemNode>, Tuple<IEnumerable<FileSystemNode>, IEnumerable<FileSystemNodePath>>, Tuple<IEnumerable<FileSystemNode>, IEnumerable<FileSystemNodePath>>, IEnumerable<FileSystemNodePath>>(
				closure.Result,
				closure.Validate,
				new OperationInput<IEnumerable<FileSystemNode>>(closure.Nodes),
				closure.Execute,
				ReadGetNodePathsResult,
				closure.Wrap,
				ReadGetNodePathsWrappedResult,
				OnGetNodePathsStarting,
				OnGetNodePathsExecuted,
				OnGetNodePathsCompleted,
				closure.Finish,
				null);
			return operation.Execute(this);
		}

		public virtual NodeContent GetNodeContent(FileSystemNodePath nodePath, NodeContentParameters parameters)
		{
			GetNodeContentClosure closure = new GetNodeContentClosure();
			closure.NodePath = nodePath;
			closure.Parameters = parameters;
			closure.Owner = this;
			closure.Result = null;

			var operation = OperationRunner.Create<Tuple<FileSystemNodePath, NodeContentParameters>, Tuple<FileSystemNodePath, NodeContentParameters, NodeContent>, Tuple<FileSystemNodePath, NodeContentParameters, NodeContent>, NodeContent>(
				closure.Result,
				closure.Validate,
				new OperationInput<Tuple<FileSystemNodePath, NodeContentParameters>>(Tuple.Create(closure.NodePath, closure.Parameters)),
				closure.Execute,
				ReadGetNodeContentResult,
				closure.Wrap,
				ReadGetNodeContentWrappedResult,
				OnGetNodeContentStarting,
				OnGetNodeContentExecuted,
				OnGetNodeContentCompleted,
				closure.Finish,
				null);
			return operation.Execute(this);
		}

		/// <summary>
		/// GetNodePath resolves the node before the path overload runs, so the node-based call goes
		/// through the same validation and events as a path-based one.
		/// </summary>
		public virtual NodeContent GetNodeContent(FileSystemNode node, NodeContentParameters parameters)
		{
			FileSystemNodePath nodePath = GetNodePath(node);
			return GetNodeContent(nodePath, parameters);
		}

		/// <summary>
		/// Unlike the other pipelines, the validate, wrap and finish steps here are this class's
		/// own members rather than closure delegates, and the input is OperationContextSource
		/// rather than a caller argument.
		/// </summary>
		public virtual OperationContext GetOperationContext()
		{
			GetOperationContextClosure closure = new GetOperationContextClosure();
			closure.Owner = this;
			closure.Result = null;

			var operation = OperationRunner.Create<object, OperationContext, OperationContext, OperationContext>(
				closure.Result,
				ValidateGetOperationContext,
				new OperationInput<object>(OperationContextSource),
				closure.Execute,
				ReadGetOperationContextResult,
				WrapGetOperationContextResult,
				ReadGetOperationContextWrappedResult,
				OnGetOperationContextStarting,
				OnGetOperationContextExecuted,
				OnGetOperationContextCompleted,
				FinishGetOperationContext,
				null);
			return operation.Execute(this);
		}

		/// <summary>
		/// Target is a copy of DestinationPath, and it is Target, not DestinationPath, that goes
		/// both into the input tuple and as the first argument to Create. CopiedPath starts as null
		/// before the run.
		/// </summary>
		public virtual FileSystemNodePath CopyNode(FileSystemNodePath sourceNodePath, FileSystemNodePath destinationParentNodePath)
		{
			CopyNodeClosure closure = new CopyNodeClosure();
			closure.SourcePath = sourceNodePath;
			closure.DestinationPath = destinationParentNodePath;
			closure.Owner = this;
			closure.Result = null;
			closure.Target = closure.DestinationPath;
			closure.CopiedPath = null;

			var operation = OperationRunner.Create<Tuple<FileSystemNodePath, FileSystemNodePath>, Tuple<FileSystemNodePath, FileSystemNodePath>, Tuple<FileSystemNodePath, FileSystemNodePath>, FileSystemNodePath>(
				closure.Target,
				closure.Validate,
				new OperationInput<Tuple<FileSystemNodePath, FileSystemNodePath>>(Tuple.Create(closure.SourcePath, closure.Target)),
				closure.Execute,
				ReadCopyNodeResult,
				closure.Wrap,
				ReadCopyNodeWrappedResult,
				OnCopyNodeStarting,
				OnCopyNodeExecuted,
				OnCopyNodeCompleted,
				closure.Finish,
				null);
			return operation.Execute(this);
		}

		public virtual FileSystemNodePath CopyNode(FileSystemNode sourceNode, FileSystemNodePath destinationParentNodePath)
		{
			FileSystemNodePath sourceNodePath = GetNodePath(sourceNode);
			return CopyNode(sourceNodePath, destinationParentNodePath);
		}

		public virtual FileSystemNodePath CopyNode(FileSystemNodePath sourceNodePath, FileSystemNode destinationParentNode)
		{
			FileSystemNodePath destinationParentNodePath = GetNodePath(destinationParentNode);
			return CopyNode(sourceNodePath, destinationParentNodePath);
		}

		/// <summary>
		/// MovedNode starts as FileSystemNode.Empty rather than null. The second type argument is a
		/// three-item tuple that holds a FileSystemNode ahead of the two paths, whereas the input
		/// carries only the two paths. The first argument to Create is null.
		/// </summary>
		public virtual FileSystemNodePath MoveNode(FileSystemNodePath nodePathToMove, FileSystemNodePath newParentNodePath)
		{
			MoveNodeClosure closure = new MoveNodeClosure();
			closure.NodePath = nodePathToMove;
			closure.NewParentPath = newParentNodePath;
			closure.Owner = this;
			closure.MovedNode = FileSystemNode.Empty;

			var operation = OperationRunner.Create<Tuple<FileSystemNodePath, FileSystemNodePath>, Tuple<FileSystemNode, FileSystemNodePath, FileSystemNodePath>, Tuple<FileSystemNodePath, FileSystemNodePath>, FileSystemNodePath>(
				null,
				closure.Validate,
				new OperationInput<Tuple<FileSystemNodePath, FileSystemNodePath>>(Tuple.Create(closure.NodePath, closure.NewParentPath)),
				closure.Execute,
				ReadMoveNodeResult,
				closure.Wrap,
				ReadMoveNodeWrappedResult,
				OnMoveNodeStarting,
				OnMoveNodeExecuted,
				OnMoveNodeCompleted,
				closure.Finish,
				null);
			return operation.Execute(this);
		}

		/// <summary>
		/// Both nodes are checked for null before either GetNodePath call, so neither lookup runs
		/// when one argument is missing.
		/// </summary>
		public virtual FileSystemNodePath MoveNode(FileSystemNode nodeToMove, FileSystemNode newParentNode)
		{
			if (nodeToMove == null)
			{
				throw new ArgumentNullException("nodeToMove");
			}

			if (newParentNode == null)
			{
				throw new ArgumentNullException("newParentNodePath");
			}

			FileSystemNodePath nodePathToMove = GetNodePath(nodeToMove);
			FileSystemNodePath newParentNodePath = GetNodePath(newParentNode);
			return MoveNode(nodePathToMove, newParentNodePath);
		}

		/// <summary>
		/// Only the node argument is checked here; the path argument is passed through to the path
		/// overload unchanged.
		/// </summary>
		public virtual FileSystemNodePath MoveNode(FileSystemNode nodeToMove, FileSystemNodePath newParentNodePath)
		{
			if (nodeToMove == null)
			{
				throw new ArgumentNullException("nodeToMove");
			}

			FileSystemNodePath nodePathToMove = GetNodePath(nodeToMove);
			return MoveNode(nodePathToMove, newParentNodePath);
		}

		/// <summary>
		/// Only the node argument is checked here; nodePathToMove is passed through unchanged.
		/// </summary>
		public virtual FileSystemNodePath MoveNode(FileSystemNodePath nodePathToMove, FileSystemNode newParentNode)
		{
			if (newParentNode == null)
			{
				throw new ArgumentNullException("newParentNodePath");
			}

			FileSystemNodePath newParentNodePath = GetNodePath(newParentNode);
			return MoveNode(nodePathToMove, newParentNodePath);
		}

		public virtual FileSystemNode GetParent(FileSystemNodePath nodePath)
		{
			GetParentClosure closure = new GetParentClosure();
			closure.NodePath = nodePath;
			closure.Owner = this;

			var operation = OperationRunner.Create<FileSystemNodePath, Tuple<FileSystemNodePath, FileSystemNode>, Tuple<FileSystemNodePath, FileSystemNode>, FileSystemNode>(
				null,
				closure.Validate,
				new OperationInput<FileSystemNodePath>(closure.NodePath),
				closure.Execute,
				ReadGetParentResult,
				closure.Wrap,
				ReadGetParentWrappedResult,
				OnGetParentStarting,
				OnGetParentExecuted,
				OnGetParentCompleted,
				closure.Finish,
				null);
			return operation.Execute(this);
		}

		/// <summary>
		/// RenameNode is the only pipeline here that passes a delegate, closure.CanSkip, as the
		/// last argument to Create; every other call passes null. Execute and Wrap come from this
		/// class (ExecuteRenameNode, WrapRenameNodeResult), not from the closure. The input tuple
		/// puts the new name before the path, and the original path is passed as the first argument
		/// to Create.
		/// </summary>
		public virtual FileSystemNodePath RenameNode(FileSystemNodePath nodePath, string newName)
		{
			RenameNodeClosure closure = new RenameNodeClosure();
			closure.NodePath = nodePath;
			closure.NewName = newName;
			closure.Owner = this;

			var operation = OperationRunner.Create<Tuple<string, FileSystemNodePath>, Tuple<string, FileSystemNodePath>, FileSystemNodePath, FileSystemNodePath>(
				closure.NodePath,
				closure.Validate,
				new OperationInput<Tuple<string, FileSystemNodePath>>(Tuple.Create(closure.NewName, closure.NodePath)),
				ExecuteRenameNode,
				ReadRenameNodeResult,
				WrapRenameNodeResult,
				ReadRenameNodeWrappedResult,
				OnRenameNodeStarting,
				OnRenameNodeExecuted,
				OnRenameNodeCompleted,
				closure.Finish,
				closure.CanSkip);
			return operation.Execute(this);
		}

		public virtual FileSystemNodePath RenameNode(FileSystemNode node, string newName)
		{
			FileSystemNodePath nodePath = GetNodePath(node);
			return RenameNode(nodePath, newName);
		}

		/// <summary>
		/// Result is set to the incoming path before the run, and that same value is both the first
		/// argument to Create and the first item of the input tuple. The third type argument is a
		/// bare FileSystemNodePath, and wrapping is done by WrapSetAttributesResult on this class.
		/// </summary>
		public virtual FileSystemNodePath SetAttributes(FileSystemNodePath nodePath, NodeAttributes attributes)
		{
			SetAttributesClosure closure = new SetAttributesClosure();
			closure.NodePath = nodePath;
			closure.Attributes = attributes;
			closure.Owner = this;
			closure.Result = closure.NodePath;

			var operation = OperationRunner.Create<Tuple<FileSystemNodePath, NodeAttributes>, Tuple<FileSystemNodePath, NodeAttributes>, FileSystemNodePath, FileSystemNodePath>(
				closure.Result,
				closure.Validate,
				new OperationInput<Tuple<FileSystemNodePath, NodeAttributes>>(Tuple.Create(closure.Result, closure.Attributes)),
				closure.Execute,
				ReadSetAttributesResult,
				WrapSetAttributesResult,
				ReadSetAttributesWrappedResult,
				OnSetAttributesStarting,
				OnSetAttributesExecuted,
				OnSetAttributesCompleted,
				closure.Finish,
				null);
			return operation.Execute(this);
		}

		public virtual FileSystemNodePath SetAttributes(FileSystemNode node, NodeAttributes attributes)
		{
			FileSystemNodePath nodePath = GetNodePath(node);
			return SetAttributes(nodePath, attributes);
		}

		/// <summary>
		/// Same layout as SetAttributes: the node path serves as both the first argument to Create
		/// and the first input item, and WrapSetTimeInfoResult on this class does the wrapping.
		/// </summary>
		public virtual FileSystemNodePath SetTimeInfo(FileSystemNodePath nodePath, NodeTimeInfo timeInfo)
		{
			SetTimeInfoClosure closure = new SetTimeInfoClosure();
			closure.NodePath = nodePath;
			closure.TimeInfo = timeInfo;
			closure.Owner = this;
			closure.Result = closure.NodePath;

			var operation = OperationRunner.Create<Tuple<FileSystemNodePath, NodeTimeInfo>, Tuple<FileSystemNodePath, NodeTimeInfo>, FileSystemNodePath, FileSystemNodePath>(
				closure.Result,
				closure.Validate,
				new OperationInput<Tuple<FileSystemNodePath, NodeTimeInfo>>(Tuple.Create(closure.Result, closure.TimeInfo)),
				closure.Execute,
				ReadSetTimeInfoResult,
				WrapSetTimeInfoResult,
				ReadSetTimeInfoWrappedResult,
				OnSetTimeInfoStarting,
				OnSetTimeInfoExecuted,
				OnSetTimeInfoCompleted,
				closure.Finish,
				null);
			return operation.Execute(this);
		}

		public virtual FileSystemNodePath SetTimeInfo(FileSystemNode node, NodeTimeInfo timeInfo)
		{
			FileSystemNodePath nodePath = GetNodePath(node);
			return SetTimeInfo(nodePath, timeInfo);
		}

		/// <summary>
		/// Follows the SetAttributes layout: Result is the node path, and
		/// WrapWriteNodeContentResult on this class wraps the outcome.
		/// </summary>
		public virtual FileSystemNodePath WriteNodeContent(FileSystemNodePath nodePath, NodeContent content)
		{
			WriteNodeContentClosure closure = new WriteNodeContentClosure();
			closure.NodePath = nodePath;
			closure.Content = content;
			closure.Owner = this;
			closure.Result = closure.NodePath;

			var operation = OperationRunner.Create<Tuple<FileSystemNodePath, NodeContent>, Tuple<FileSystemNodePath, NodeContent>, FileSystemNodePath, FileSystemNodePath>(
				closure.Result,
				closure.Validate,
				new OperationInput<Tuple<FileSystemNodePath, NodeContent>>(Tuple.Create(closure.Result, closure.Content)),
				closure.Execute,
				ReadWriteNodeContentResult,
				WrapWriteNodeContentResult,
				ReadWriteNodeContentWrappedResult,
				OnWriteNodeContentStarting,
				OnWriteNodeContentExecuted,
				OnWriteNodeContentCompleted,
				closure.Finish,
				null);
			return operation.Execute(this);
		}

		public virtual FileSystemNodePath WriteNodeContent(FileSystemNode node, NodeContent content)
		{
			FileSystemNodePath nodePath = GetNodePath(node);
			return WriteNodeContent(nodePath, content);
		}

		/// <summary>
		/// Run receives only closure.Execute, with no separate validate, read or event delegates.
		/// Path, context and properties travel to it through the closure fields.
		/// </summary>
		public virtual TWRDirectoryWrite CreateDirectory(string path, OperationContext context, OperationProperties properties)
		{
			CreateDirectoryClosure closure = new CreateDirectoryClosure();
			closure.Path = path;
			closure.Context = context;
			closure.Properties = properties;
			closure.Owner = this;
			return OperationRunner.Run<TWRDirectoryWrite>(this, closure.Execute);
		}

		public virtual TWRFileWrite CreateFile(string path, OperationContext context, OperationProperties properties)
		{
			CreateFileClosure closure = new CreateFileClosure();
			closure.Path = path;
			closure.Context = context;
			closure.Properties = properties;
			closure.Owner = this;
			return OperationRunner.Run<TWRFileWrite>(this, closure.Execute);
		}

		public virtual OperationContext DeleteFile(string path, OperationContext context, OperationProperties properties)
		{
			DeleteFileClosure closure = new DeleteFileClosure();
			closure.Path = path;
			closure.Context = context;
			closure.Properties = properties;
			closure.Owner = this;
			return OperationRunner.Run<OperationContext>(this, closure.Execute);
		}

		/// <summary>
		/// The 'as' cast yields a null NodePath for any node object that is not a
		/// FileSystemNodePath, and that null goes into the input tuple unchanged. The initial
		/// result is default(T) held as object, and the object that Execute returns is cast back to
		/// T.
		/// </summary>
		public virtual T GetProperty<T>(object node, string name)
		{
			GetPropertyClosure<T> closure = new GetPropertyClosure<T>();
			closure.Name = name;
			closure.Owner = this;
			closure.NodePath = node as FileSystemNodePath;
			object initialResult = default(T);

			var operation = OperationRunner.Create<Tuple<FileSystemNodePath, string>, Tuple<FileSystemNodePath, string, object>, Tuple<FileSystemNodePath, string, object>, object>(
				initialResult,
				closure.Validate,
				new OperationInput<Tuple<FileSystemNodePath, string>>(Tuple.Create(closure.NodePath, closure.Name)),
				closure.Execute,
				ReadGetPropertyResult<T>,
				closure.Wrap,
				ReadGetPropertyWrappedResult<T>,
				OnGetPropertyStarting,
				OnGetPropertyExecuted,
				OnGetPropertyCompleted,
				closure.Finish,
				null);
			return (T)operation.Execute(this);
		}

		/// <summary>
		/// Assigning Value to the object-typed BoxedValue boxes value-type values. BoxedValue is
		/// both the first argument to Create and the last input item, and reading and wrapping the
		/// result are closure members rather than class members. The return value of Execute is
		/// discarded.
		/// </summary>
		public virtual void SetProperty<T>(object node, string name, T value)
		{
			SetPropertyClosure<T> closure = new SetPropertyClosure<T>();
			closure.Name = name;
			closure.Value = value;
			closure.Owner = this;
			closure.NodePath = node as FileSystemNodePath;
			closure.BoxedValue = closure.Value;

			var operation = OperationRunner.Create<Tuple<FileSystemNodePath, string, object>, Tuple<FileSystemNodePath, string, object>, Tuple<FileSystemNodePath, string>, object>(
				closure.BoxedValue,
				closure.Validate,
				new OperationInput<Tuple<FileSystemNodePath, string, object>>(Tuple.Create(closure.NodePath, closure.Name, closure.BoxedValue)),
				closure.Execute,
				closure.ReadResult,
				closure.Wrap,
				closure.ReadWrappedResult,
				OnSetPropertyStarting,
				OnSetPropertyExecuted,
				OnSetPropertyCompleted,
				closure.Finish,
				null);
			operation.Execute(this);
		}

		/// <summary>
		/// isDisposed makes repeated calls no-ops. The flag is set only after Dispose(true) and
		/// GC.SuppressFinalize return, so an exception from Dispose(true) leaves the instance
		/// unmarked and a later call runs disposal again.
		/// </summary>
		public void Dispose()
		{
			if (isDisposed)
			{
				return;
			}

			Dispose(true);
			GC.SuppressFinalize(this);
			isDisposed = true;
		}

		/// <summary>
		/// A null provider returns silently, before any synchronized work is scheduled.
		/// </summary>
		void IProviderAttachable.Attach(IFileSystemProvider provider)
		{
			AttachClosure closure = new AttachClosure();
			closure.Provider = provider;
			closure.Owner = this;
			if (closure.Provider == null)
			{
				return;
			}

			RunSynchronized(closure.Execute);
		}

		/// <summary>
		/// Sets the flag directly without RunSynchronized, unlike the listener add, remove and
		/// transform calls.
		/// </summary>
		void IListenerHost.MarkDirty()
		{
			isDirty = true;
		}

		/// <summary>
		/// A null listener is ignored rather than rejected, so callers may pass null without an
		/// exception.
		/// </summary>
		void IListenerHost.AddListener(IProviderListener listener)
		{
			AddListenerClosure closure = new AddListenerClosure();
			closure.Listener = listener;
			closure.Owner = this;
			if (closure.Listener == null)
			{
				return;
			}

			RunSynchronized(closure.Execute);
		}

		/// <summary>
		/// As with AddListener, a null listener is ignored without error.
		/// </summary>
		void IListenerHost.RemoveListener(IProviderListener listener)
		{
			RemoveListenerClosure closure = new RemoveListenerClosure();
			closure.Listener = listener;
			closure.Owner = this;
			if (closure.Listener == null)
			{
				return;
			}

			RunSynchronized(closure.Execute);
		}

		/// <summary>
		/// Returns the current listener field directly, without going through RunSynchronized.
		/// </summary>
		IProviderListener IListenerHost.GetListener()
		{
			return listener;
		}

		/// <summary>
		/// Unlike the listener add and remove methods, a null function throws ArgumentNullException
		/// here instead of being ignored.
		/// </summary>
		void IListenerHost.TransformListener(Func<IProviderListener, IProviderListener> transformFunc)
		{
			TransformListenerClosure closure = new TransformListenerClosure();
			closure.TransformFunc = transformFunc;
			closure.Owner = this;
			if (closure.TransformFunc == null)
			{
				throw new ArgumentNullException("transformFunc");
			}

			RunSynchronized(closure.Execute);
		}

		ProviderState IListenerHost.GetState()
		{
			return State;
		}

		/// <summary>
		/// Combines the runtime type name with DisplayRootPath, so derived providers show their own
		/// class name.
		/// </summary>
		public override String ToString()
		{
			return string.Format("Provider: {0} RootPath: {1}",
				this.GetType().Name, DisplayRootPath);
		}

		/// <summary>
		/// Goes through OperationRunner.Run with only closure.Execute, like CreateDirectory and
		/// CreateFile. The node type, name, context and properties are held in the closure.
		/// </summary>
		public virtual FileSystemNodePath CreateNode(NodeType nodeType, string name, OperationContext context, OperationProperties properties)
		{
			CreateNodeClosure closure = new CreateNodeClosure();
			closure.NodeType = nodeType;
			closure.Name = name;
			closure.Context = context;
			closure.Properties = properties;
			closure.Owner = this;
			return OperationRunner.Run<FileSystemNodePath>(this, closure.Execute);
		}

		/// <summary>
		/// Null returns false and the same reference returns true. Any other
		/// SynchronizedMemoryFileSystemProvider is compared by the typed Equals overload, and
		/// objects of other types are unequal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;

			var other = obj as SynchronizedMemoryFileSystemProvider;
			return other != null && Equals(other);
		}

		/// <summary>
		/// The hash comes from Node alone, so instances that the typed Equals treats as equal must
		/// share a Node hash for hash-based collections to find them.
		/// </summary>
		public override int GetHashCode()
		{
			return Node.GetHashCode();
		}

		/// <summary>
		/// The static object.Equals returns true when both operands are null and false when only
		/// one is null. Otherwise it calls the Equals(object) override above.
		/// </summary>
		public static bool operator ==(SynchronizedMemoryFileSystemProvider left, SynchronizedMemoryFileSystemProvider right)
		{
			return Equals(left, right);
		}

		/// <summary>
		/// Negates the same static object.Equals, so the operator treats nulls the same way.
		/// </summary>
		public static bool operator !=(SynchronizedMemoryFileSystemProvider left, SynchronizedMemoryFileSystemProvider right)
		{
			return !Equals(left, right);
		}

		/// <summary>
		/// Writes are allowed for every mount capability value except ReadOnly. For example, a
		/// ReadOnly mount yields a FileSystemCapability built with false, and any other value
		/// yields one built with true.
		/// </summary>
		protected virtual FileSystemCapability CreateInitializeWrite()
		{
			bool isModifiable = VFS.MountFileSystemCapabilityValue != FileSystemCapabilityValue.ReadOnly;
			return new FileSystemCapability(isModifiable);
		}

		/// <summary>
		/// Builds a fresh capability on each call from the current VFS value, so a change to the
		/// mount setting shows on the next call.
		/// </summary>
		protected virtual FileSystemCapability GetWriteCapability()
		{
			return CreateInitializeWrite();
		}

		/// <summary>
		/// Listeners get an inspection notice, as a one-element array, only when
		/// ExceTwoLayerGetNodeInfo finds the node. A null lookup result is returned without any
		/// notification.
		/// </summary>
		protected FileSystemNodePath LookAndAnalysisPost(string path, OperationContext context)
		{
			FileSystemNodePath info = ExceTwoLayerGetNodeInfo(path, context);
			if (info != null)
			{
				NotifyActionInspection(new FileSystemNodePath[] { info });
			}
			return info;
		}

		protected virtual TWRDirectoryWrite MainLayerCreateDirectory(string path, OperationContext context, OperationProperties properties)
		{
			// The related node is optional. If the key is missing, or its value is not a
			// FileSystemNodePath, relatedNodePath stays null.
			FileSystemNodePath relatedNodePath = null;
			if (properties.ContainsKey(RelatedNodeKey))
			{
				relatedNodePath = properties[RelatedNodeKey] as FileSystemNodePath;
			}
			return new TWRDirectoryWriteInternal(path, relatedNodePath, context, null, null, null, null);
		}

		/// <summary>
		/// Unlike the directory variant, the properties are not read, so any related-node entry is
		/// ignored for files.
		/// </summary>
		protected virtual TWRFileWrite MainLayerCreateFile(string path, OperationContext context, OperationProperties properties)
		{
			return new TWRFileWriteInternal(path, context, null, null, null, null);
		}
	}
}
