#pragma warning disable 1591 // missing XML comment

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// The base abstract class of later provider implementations.
	/// </summary>
	internal abstract partial class ProviderBase :
		IProvider,
		INodeProvider,
		INodeFactory,
		IProviderProperties,
		IDisposable,
		ITagFactory,
		IProviderBinding,
		IDirectoryHandler,
		IEquatable<ProviderBase>
	{
		#region SaveContent impl

		/// <summary>
		/// Saves content through the shared operation pipeline. Starting, executing and completed
		/// handlers fire around state.Execute, and state.Finish runs last.
		/// </summary>
		public virtual INode SaveContent (INode node, NodeContent content)
		{
			var state = new SaveContentState {
				Owner = this,
				Node = node,
				Content = content
			};
			// The pipeline and the starting arguments read Target, not Node, so Target must be set
			// before the starting arguments are built below.
			state.Target = state.Node;

			var starting = new StartingEventArgs<Tuple<INode, NodeContent>> (Tuple.Create (state.Target, state.Content));
			return Operation.Run<Tuple<INode, NodeContent>, Tuple<INode, NodeContent>, INode, INode> (
				state.Target, state.Validate, starting, state.Execute,
				Lambdas.Instance.GetSaveOutput, Lambdas.Instance.WrapSaveResult, Lambdas.Instance.GetSaveResult,
				OnSaveContentStarting, OnSaveContentExecuting, OnSaveContentCompleted,
				state.Finish, null)
				.Complete (this);
		}

		/// <summary>
		/// Resolves the path first, then saves. The node lookup holds m_SyncRoot, but the save
		/// itself runs after that lock is released.
		/// </summary>
		public virtual INode SaveContent (ProviderPath path, NodeContent content)
		{
			INode node = GetNode (path);
			return SaveContent (node, content);
		}

		#endregion

		#region node factories

		public virtual IFileNode CreateFileNode (string name, IDirectoryNode parent, NodeProperties properties)
		{
			var state = new CreateFileNodeState {
				Owner = this,
				Name = name,
				Parent = parent,
				Properties = properties
			};
			// Node creation runs inside the provider's synchronization, so concurrent creates on
			// one provider do not interleave.
			return Operation.RunSynchronized<IFileNode> (this, state.Create);
		}

		public virtual IItemNode CreateItemNode (string name, IDirectoryNode parent, NodeProperties properties)
		{
			var state = new CreateItemNodeState {
				Owner = this,
				Name = name,
				Parent = parent,
				Properties = properties
			};
			return Operation.RunSynchronized<IItemNode> (this, state.Create);
		}

		public virtual IDirectoryNode CreateDirectoryNode (string name, IDirectoryNode parent, NodeProperties properties)
		{
			var state = new CreateDirectoryNodeState {
				Owner = this,
				Name = name,
				Parent = parent,
				Properties = properties
			};
			return Operation.RunSynchronized<IDirectoryNode> (this, state.Create);
		}

		#endregion

		#region abstract GetProviderProperty impl

		/// <summary>
		/// Gets the strongly typed value of the provider specific property.
		/// </summary>
		/// <typeparam name="T">The type of the return value.</typeparam>
		/// <param name="nodeOrPath">The node or path to be used to get the value.</param>
		/// <param name="name">The name of the user-defined property.</param>
		/// <returns>The associated strongly typed value.</returns>
		public virtual T GetProviderProperty<T> (object nodeOrPath, string name)
		{
			// When nodeOrPath is a path rather than an INode, the as cast leaves Node null, and
			// the operation receives a null node.
			var state = new GetPropertyState<T> {
				Owner = this,
				Name = name,
				Node = nodeOrPath as INode
			};

			var starting = new StartingEventArgs<Tuple<INode, string>> (Tuple.Create (state.Node, state.Name));
			// default(T) is the operation's initial value. The object result is cast back to T, so
			// the pipeline must yield a T-compatible value, or null for reference and nullable
			// types.
			return (T) Operation.Run<Tuple<INode, string>, Tuple<INode, string, object>, Tuple<INode, string, object>, object> (
				default (T), state.Validate, starting, state.Execute,
				PropertyLambdas<T>.Instance.GetOutput, state.WrapResult, PropertyLambdas<T>.Instance.GetResult,
				OnGetPropertyStarting, OnGetPropertyExecuting, OnGetPropertyCompleted,
				state.Finish, null)
				.Complete (this);
		}

		#endregion

		#region abstract SetProviderProperty impl

		/// <summary>
		/// Sets the value of the provider specific property.
		/// </summary>
		/// <typeparam name="T">The type of the value.</typeparam>
		/// <param name="nodeOrPath">The node or path to be used to set the value.</param>
		/// <param name="name">The name of the user-defined property.</param>
		/// <param name="value">The value of the user-defined property.</param>
		public virtual void SetProviderProperty<T> (object nodeOrPath, string name, T value)
		{
			var state = new SetPropertyState<T> {
				Owner = this,
				Name = name,
				Value = value,
				Node = nodeOrPath as INode
			};
			// The value is boxed once so the starting arguments and the operation share one boxed
			// object. Boxing it again would create a separate copy for value types.
			state.BoxedValue = state.Value;

			var starting = new StartingEventArgs<Tuple<INode, string, object>> (Tuple.Create (state.Node, state.Name, state.BoxedValue));
			Operation.Run<Tuple<INode, string, object>, Tuple<INode, string, object>, Tuple<INode, string>, object> (
				state.BoxedValue, state.Validate, starting, state.Execute,
				state.GetOutput, state.WrapResult, state.GetResult,
				OnSetPropertyStarting, OnSetPropertyExecuting, OnSetPropertyCompleted,
				state.Finish, null)
				.Complete (this);
		}

		#endregion

		#region IDisposable impl

		/// <summary>
		/// The flag is set only after Dispose(true) returns. If Dispose(true) throws, m_Disposed
		/// stays false and a later call tries again.
		/// </summary>
		public void Dispose ()
		{
			if (m_Disposed)
				return;

			Dispose (true);
			GC.SuppressFinalize (this);
			m_Disposed = true;
		}

		#endregion

		#region GetNode impl

		/// <summary>
		/// Gets a collection of nodes associated with the specified node paths.
		/// </summary>
		/// <typeparam name="TNode">The type of nodes to be used.</typeparam>
		/// <param name="paths">An <see cref="IEnumerable{T}"/> of node paths.</param>
		/// <returns>An <see cref="IEnumerable{T}"/> of nodes associated with the given paths.</returns>
		public virtual IEnumerable<TNode> GetNodes<TNode> (IEnumerable<ProviderPath> paths)
			where TNode : class, INode
		{
			// Paths are copied to an array so the sequence is enumerated once. The index passed to
			// Select can then address the same path that produced each node.
			var s1 = new { paths = paths.ToArray () };
			// The trailing ToArray runs the lambda eagerly, so every get-path event fires before
			// this method returns rather than when the caller enumerates.
			return InitGetNodes (s1.paths).Select (delegate (INode arg, int index) {
				INode node = arg;
				// A node of another type becomes null here, and the event is still raised with
				// that null.
				var nodes = node as TNode;
				TriggerGetPathEvent (s1.paths[index].ToString (), nodes);
				return nodes;
			}).ToArray ();
		}

		/// <summary>
		/// Gets a node based on <paramref name="path"/>.
		/// </summary>
		/// <typeparam name="TNode">The type of nodes to search for.</typeparam>
		/// <param name="path">The path of a node to find.</param>
		/// <returns>A node based on <paramref name="path"/>, or <c>null</c> if there is no node associated with the given path or the requested node type doesn't match the request.</returns>
		public virtual TNode GetNode<TNode> (ProviderPath path)
			where TNode : class, INode
		{
			// As with GetNodes, a type mismatch yields null, and the event reports null for the
			// path.
			var node = InitGetNode (path) as TNode;
			TriggerGetPathEvent (path.ToString (), node);
			return node;

		}

		#endregion

		#region IProviderBinding impl

		void IProviderBinding.Bind (IProvider provider)
		{
			var state = new BindState {
				Owner = this,
				Provider = provider
			};
			// A null provider is ignored silently, whereas TransformListener below throws on null.
			if (state.Provider == null)
				return;

			Action action = state.Bind;
			Synchronize (action);
		}

		#endregion

		#region IDirectoryHandler impl

		/// <summary>
		/// Sealing only sets the flag and takes no lock.
		/// </summary>
		void IDirectoryHandler.Seal ()
		{
			m_Sealed = true;
		}

		/// <summary>
		/// Receives a listener interface.
		/// </summary>
		/// <param name="listener">An object that receives informations from the provider.</param>
		void IDirectoryHandler.PermitListener (IProviderListener listener)
		{
			var state = new PermitListenerState {
				Owner = this,
				Listener = listener
			};
			// A null listener is a no-op, not an error.
			if (state.Listener == null)
				return;

			Synchronize (state.Permit);
		}

		void IDirectoryHandler.UnpermitListener (IProviderListener listener)
		{
			var state = new UnpermitListenerState {
				Owner = this,
				Listener = listener
			};
			if (state.Listener == null)
				return;

			Synchronize (state.Unpermit);
		}

		IProviderListener IDirectoryHandler.GetListener ()
		{
			return m_Listener;
		}

		void IDirectoryHandler.TransformListener (Func<IProviderListener, IProviderListener> transformFunc)
		{
			var state = new TransformListenerState {
				Owner = this,
				TransformFunc = transformFunc
			};
			if (state.TransformFunc == null)
				throw new ArgumentNullException (nameof (transformFunc));

			Synchronize (state.Transform);
		}

		IPathMapper IDirectoryHandler.GetPathMapper ()
		{
			return m_PathMapper;
		}

		#endregion

		#region Object overrides

		public override string ToString ()
		{
			// Format uses the invariant culture, so the output does not vary with the current
			// culture.
			return Invariant.Format ("Provider: {0} RootPath: {1}", GetType ().Name, RootPath);
		}

		#endregion

		public virtual INode CreateNode (NodeType nodeType, string name, IDirectoryNode parent, NodeProperties properties)
		{
			var state = new CreateNodeState {
				Owner = this,
				NodeType = nodeType,
				Name = name,
				Parent = parent,
				Properties = properties
			};
			return Operation.RunSynchronized<INode> (this, state.Create);
		}

		#region IEquatable impl
		/// <summary>
		/// Determines whether the specified <see cref="ProviderBase"/> is equal to the current <see cref="ProviderBase"/>.
		/// </summary>
		/// <param name="obj">The <see cref="ProviderBase"/> to compare with the current <see cref="ProviderBase"/>.</param>
		/// <returns><c>true</c> if the specified <see cref="ProviderBase"/> is equal to the current <see cref="ProviderBase"/>; otherwise, <c>false</c>.</returns>
		public override bool Equals (Object obj)
		{
			// This compares against null using object semantics, because the overloaded == would
			// route back through Object.Equals.
			if (obj == (Object) null)
				return false;

			// Two references to the same 'ProviderBase' instance are always equal
			if ((Object) this == obj)
				return true;

			ProviderBase providerBase = obj as ProviderBase;

			if (providerBase != (ProviderBase) null)
				return Equals (providerBase);

			return false;
		}

		/// <summary>
		/// Gets the hash code of the current <see cref="ProviderBase"/>.
		/// </summary>
		/// <returns>The hash code of the current <see cref="ProviderBase"/>.</returns>
		public override int GetHashCode ()
		{
			// The hash depends only on m_AccessKey, so instances that compare equal must share an
			// access key.
			return m_AccessKey.GetHashCode ();
		}

		/// <summary>
		/// Compares whether the specified <see cref="ProviderBase"/> instances are equal.
		/// </summary>
		/// <param name="left">The first <see cref="ProviderBase"/> instance to compare.</param>
		/// <param name="right">The second <see cref="ProviderBase"/> instance to compare.</param>
		/// <returns><c>true</c> if both instances of <see cref="ProviderBase"/> are equal; otherwise, <c>false</c>.</returns>
		public static bool operator == (ProviderBase left, ProviderBase right)
		{
			// Object.Equals handles null on either side and then calls the virtual Equals. Writing
			// left == right here would recurse into this operator.
			return Object.Equals (left, right);
		}

		/// <summary>
		/// Compares whether the specified <see cref="ProviderBase"/> instances are inequal.
		/// </summary>
		/// <param name="left">The first <see cref="ProviderBase"/> instance to compare.</param>
		/// <param name="right">The second <see cref="ProviderBase"/> instance to compare.</param>
		/// <returns><c>true</c> if both instances of <see cref="ProviderBase"/> are inequal; otherwise, <c>false</c>.</returns>
		public static bool operator != (ProviderBase left, ProviderBase right)
		{
			return !Object.Equals (left, right);
		}

		#endregion

		#region path comparer

		protected virtual PathComparer CreatePathComparer ()
		{
			// Only PathCaseMode.Insensitive gives case-insensitive comparison; every other mode
			// compares case-sensitively.
			return new PathComparer (Options.CaseMode != PathCaseMode.Insensitive);
		}

		protected virtual PathComparer GetPathComparer ()
		{
			// A fresh comparer is built on every call, so changes to Options.CaseMode take effect
			// at once.
			return CreatePathComparer ();
		}

		#endregion

		#region inner helpers

		/// <summary>
		/// Returns the in-memory child when one exists, and otherwise loads the node by path. Only
		/// the in-memory hit is touched here.
		/// </summary>
		protected INode GetChild (string name, IDirectoryNode parent)
		{
			INode child = LookupChild (name, parent);
			if (child != null)
				TouchNodes (new INode[] { child });

			ProviderPath path = parent.Path.Combine (name);
			// The path is combined even when child is found, so parent must be non-null and have a
			// valid Path.
			return child ?? LoadNode (path);
		}

		protected virtual IFileNode CreateFileNodeCore (string name, IDirectoryNode parent, NodeProperties properties)
		{
			INode source = null;
			// The source node is taken only when the property is present. A value that is not an
			// INode also leaves source null.
			if (properties.Contains (SourceNodePropKey))
				source = properties[SourceNodePropKey] as INode;

			return new FileNodeImpl (name, source, parent, null, null, null, null);
		}

		protected virtual IItemNode CreateItemNodeCore (string name, IDirectoryNode parent, NodeProperties properties)
		{
			return new ItemNodeImpl (name, parent, null, null, null, null);
		}

		protected virtual IDirectoryNode CreateDirectoryNodeCore (string name, IDirectoryNode parent, NodeProperties properties)
		{
			return new DirectoryNodeImpl (name, parent, null, null, false, null, null);
		}

		/// <summary>
		/// Gets a node based on <paramref name="path"/>.
		/// </summary>
		/// <param name="path">The path of a node to find.</param>
		/// <returns>A node based on <paramref name="path"/>, or <c>null</c> if there is no node associated with the given path.</returns>
		protected virtual INode GetNode (ProviderPath path)
		{
			// InitGetNode runs under m_SyncRoot, so this lookup does not interleave with other
			// locked operations on the provider.
			using (m_SyncRoot.Enter ())
			{
				return InitGetNode (path);
			}
		}

		/// <summary>
		/// Determines the key-value stored pair by the given node.
		/// </summary>
		/// <param name="node">The given <see cref="INode"/> instance.</param>
		/// <returns>The value belonging to the formatted parent node.</returns>
		protected virtual ProviderPath InnerKeyAsNode (INode node)
		{
			// Nodes owned by another provider are keyed by that provider.
			if (!OwnsNode (node))
				return GetDefaultProvider (node).GetNodeKey (node);

			Stack<string> path = new Stack<string> ();
			INode node2 = node;

			// Without a root path, RootPath is returned before any walking, so every owned node
			// maps to it.
			if (!HasRootPath)
				return RootPath;

			IDirectoryNode root;
			// Names are pushed from the node up toward the root, stopping at the root or at a
			// missing parent. For root/a/b/c, the pushes are c, b, a.
			for (root = GetRootNode (); node2 != null && IsNotRoot (node2, root); node2 = node2.Parent)
				path.Push (node2.Name);

			// The root segment is pushed last, so it is on top of the stack. Stack.ToArray returns
			// top first, so the example gives [root, a, b, c], which is then combined in order.
			path.Push (m_RootSegment);
			string nodePath = PathUtils.Combine (path.ToArray ());

			// When 'node2' is null, sequence reached the 'super root' parent node
			if (node2 == null)
				return m_PathMapper.Map ((ProviderPath) nodePath).Item2;

			// Here the walk stopped at the root node, so the combined path is already a provider
			// path.
			return (ProviderPath) nodePath;
		}

		protected virtual INode RepelteDorde (ProviderPath path)
		{
			// The root is answered directly, before the cache and before splitting, because the
			// split walk below assumes a segment after the root.
			if (path.Equals (RootPath))
				return GetRootNode ();

			if (!Options.DisableCache)
			{
				// A cache hit returns immediately, so nodes on that path are not touched.
				INode cached = m_NodeCache.Get (path);
				if (cached != null)
					return cached;
			}

			var resolved = new List<INode> ();
			IDirectoryNode parent = GetRootNode ();
			bool rootSkipped = false;

			// The first segment of the directory path is the root itself. parent already starts at
			// the root node, so that segment is skipped.
			foreach (string segment in PathUtils.Split (path.DirectoryPath))
			{
				if (!rootSkipped)
				{
					rootSkipped = true;
					continue;
				}

				// A missing segment, or one that is not a directory, makes the whole lookup return
				// null.
				parent = GetChild (segment, parent) as IDirectoryNode;
				if (parent == null)
					return null;

				resolved.Add (parent);
			}

			INode node = GetChild (path.Name, parent);
			if (node == null)
				return null;

			resolved.Add (node);
			// The chain is touched only once the full path resolves, so a failed lookup touches no
			// intermediate nodes.
			TouchNodes (resolved);
			return node;
		}

		protected void TouchNodes (IEnumerable<INode> nodes)
		{
			if (nodes == null)
				return;

			// Only nodes implementing ITrackedNode are touched, and the others are skipped
			// silently.
			EnumerableHelper.ForEach (nodes.OfType<ITrackedNode> (), Lambdas.Instance.Touch);
		}

		protected IEnumerable<INode> TouchOnEnumerate (IEnumerable<INode> nodes)
		{
			if (nodes == null)
				return null;

			// Touching is deferred until the caller enumerates the returned sequence.
			return EnumerableHelper.Apply (nodes, Lambdas.Instance.TouchEnumerated);
		}

		#endregion

		#region virtual INode AddInnerNode impl
		/// <summary>
		/// Adds the specified node to the file system structure.
		/// </summary>
		/// <param name="parent">The parent node.</param>
		/// <param name="node">The node to be added.</param>
		protected virtual INode AddInnerNode (
			INode parent, INode node)
		{
			// Adding under a parent from another provider goes to that provider's AddNode.
			if (!OwnsNode (parent))
				return GetDefaultProvider (parent).AddNode (parent, node);

			// The factory is chosen by the node's type, and the returned node is the one inserted,
			// which is not necessarily the argument node.
			var newNode = InnerMap[node.NodeType] (parent, node);

			// A reference-equality set ensures each node is notified once. If the factory returned
			// the parent itself, only one notification goes out, and overridden Equals cannot
			// merge distinct nodes.
			var toModifyNodes = new HashSet<INode> (ReferenceEqualityComparer<INode>.Default)
			{
				parent,
				newNode
			};
			ModifyNodes (toModifyNodes);
			return newNode;
		}

		protected virtual void ModifyNodes (IEnumerable<INode> toNotifyNodes)
		{
			// Unlike TouchNodes, a null collection throws here instead of being ignored.
			if (toNotifyNodes == null)
				throw new ArgumentNullException (nameof (toNotifyNodes));

			EnumerableHelper.ForEach (toNotifyNodes.OfType<ITrackedNode> (), Lambdas.Instance.Notify);
		}
		#endregion

		#region virtual INode GetChildNodes impl

		/// <summary>
		/// Gets the nodes associated with the specified paths.
		/// </summary>
		/// <param name="paths">The node paths.</param>
		/// <returns>The nodes associated with the specified paths.</returns>
		protected virtual IEnumerable<INode> GetInnerChildNodes (IEnumerable<ProviderPath> paths)
		{
			// ToList resolves every path immediately, so later changes to the source sequence do
			// not affect the result.
			return paths.Select (InitGetNode).ToList ();
		}
		#endregion

		#region copy impl

		protected virtual INode CopyInnerNode (INode source, INode target, ref INode copy)
		{
			if (!OwnsNode (target))
			{
				// When the target belongs to another provider, that provider performs the copy,
				// and the out copy is its result.
				copy = GetDefaultProvider (target).CopyNode (source, target);
				return copy;
			}

			// Properties carry the source node for files, so the new file node is created
			// referring to the original.
			NodeProperties properties = GetInnerNodeProviderProperties (source);
			copy = CreateNode (source.NodeType, source.Name, target as IDirectoryNode, properties);
			// The copy is registered before it is initialized. Because copy is a ref parameter,
			// the caller holds the initialized node even if the type-specific copy step throws.
			RegisterNode (copy);
			copy = InitializeNode (copy);
			// The type-specific step, such as content or children, receives the initialized copy.
			return CopyMap[source.NodeType] (source, copy);
		}

		protected virtual INode TryCopyInnerNodeContent (INode source, INode target)
		{
			// Nodes without content are returned unchanged, and no streams are opened.
			if (HasContent (source))
				return CopyInnerNodeContent (source, target);

			return source;
		}

		/// <summary>
		/// Copies the content of the source node to the target node.
		/// </summary>
		/// <param name="source">The node to read the content from.</param>
		/// <param name="target">The node to write the content to.</param>
		/// <returns>The source node.</returns>
		protected virtual INode CopyInnerNodeContent (INode source, INode target)
		{
			// The read stream stays open for the whole copy. The inner usings dispose the output
			// stream before its content, and only then close the input.
			using (var inputStream = source.ProviderBackend
				.GetContent (source, NodeContentParameters.ReadAccess)
				.GetStream ())
			{
				using (var content = target.OpenContent (NodeContentParameters.WriteAccess))
				{
					using (var outputStream = content.GetStream ())
					{
						inputStream.CopyTo (outputStream);
					}
				}
			}

			return source;
		}

		protected virtual INode CopyInnerChildren (INode source, INode target)
		{
			// Each child is copied into target through the public CopyNode, so nested directories
			// recurse through the full copy operation.
			foreach (var child in source.ProviderBackend.GetChildren<INode> (source, NodeType.Any))
			{
				CopyNode (child, target);
			}

			return source;
		}

		protected virtual NodeProperties GetInnerNodeProviderProperties (INode node)
		{
			var props = new NodeProperties ();
			// Only file nodes carry a source; for other node types the key is set to null rather
			// than left out.
			props.Set (SourceNodePropKey, node.IsFile ? (node as IFileNode).Source : null);

			return props;
		}

		#endregion

		#region map impl

		/// <summary>
		/// Renaming is a replacement of the node under its parent.
		/// </summary>
		protected virtual INode RenameInnerNode (INode parent, INode node)
		{
			return ReplaceInnerNode (parent, node);
		}

		protected virtual INode ModifyInnerNode (INode node, INode prior)
		{
			return UpdateInnerNode (node, prior);
		}

		protected virtual INode ModifyInnerNodeContent (INode node, INode prior)
		{
			return UpdateInnerNode (node, prior);
		}

		protected virtual INode ModifyInnerNodeAttributes (INode node, INode prior)
		{
			return UpdateInnerNode (node, prior);
		}

		#endregion

		#region event triggers

		protected virtual void OnGetRootStarting (StartingEventArgs<object> e)
		{
			GetRootStarting?.Invoke (this, e);
		}

		protected virtual void OnGetRootExecuting (ResultEventArgs<IDirectoryNode> e)
		{
			GetRootExecuting?.Invoke (this, e);
		}

		protected virtual void OnGetRootCompleted (ResultEventArgs<IDirectoryNode> e)
		{
			GetRootCompleted?.Invoke (this, e);
		}

		protected virtual void OnGetNodesStarting (StartingEventArgs<IEnumerable<ProviderPath>> e)
		{
			GetNodesStarting?.Invoke (this, e);
		}

		protected virtual void OnGetNodesExecuting (ResultEventArgs<Tuple<IEnumerable<ProviderPath>, IEnumerable<INode>>> e)
		{
			GetNodesExecuting?.Invoke (this, e);
		}

		protected virtual void OnGetNodesCompleted (ResultEventArgs<Tuple<IEnumerable<ProviderPath>, IEnumerable<INode>>> e)
		{
			GetNodesCompleted?.Invoke (this, e);
		}

		protected virtual void OnGetNodeStarting (StartingEventArgs<ProviderPath> e)
		{
			GetNodeStarting?.Invoke (this, e);
		}

		protected virtual void OnGetNodeExecuting (ResultEventArgs<Tuple<ProviderPath, INode>> e)
		{
			GetNodeExecuting?.Invoke (this, e);
		}

		protected virtual void OnGetNodeCompleted (ResultEventArgs<Tuple<ProviderPath, INode>> e)
		{
			GetNodeCompleted?.Invoke (this, e);
		}

		protected virtual void OnExistsStarting (StartingEventArgs<INode> e)
		{
			ExistsStarting?.Invoke (this, e);
		}

		protected virtual void OnExistsExecuting (ResultEventArgs<Tuple<INode, bool>> e)
		{
			ExistsExecuting?.Invoke (this, e);
		}

		protected virtual void OnExistsCompleted (ResultEventArgs<Tuple<INode, bool>> e)
		{
			ExistsCompleted?.Invoke (this, e);
		}

		protected virtual void OnDeleteStarting (StartingEventArgs<INode> e)
		{
			DeleteStarting?.Invoke (this, e);
		}

		protected virtual void OnDeleteExecuting (ResultEventArgs<INode> e)
		{
			DeleteExecuting?.Invoke (this, e);
		}

		protected virtual void OnDeleteCompleted (ResultEventArgs<INode> e)
		{
			DeleteCompleted?.Invoke (this, e);
		}

		protected virtual void OnRenameStarting (StartingEventArgs<Tuple<string, INode>> e)
		{
			RenameStarting?.Invoke (this, e);
		}

		protected virtual void OnRenameExecuting (ResultEventArgs<Tuple<string, INode>> e)
		{
			RenameExecuting?.Invoke (this, e);
		}

		protected virtual void OnRenameCompleted (ResultEventArgs<Tuple<INode, INode>> e)
		{
			RenameCompleted?.Invoke (this, e);
		}

		protected virtual void OnGetPathStarting (StartingEventArgs<INode> e)
		{
			GetPathStarting?.Invoke (this, e);
		}

		protected virtual void OnGetPathExecuting (ResultEventArgs<Tuple<INode, ProviderPath>> e)
		{
			GetPathExecuting?.Invoke (this, e);
		}

		protected virtual void OnGetPathCompleted (ResultEventArgs<Tuple<INode, ProviderPath>> e)
		{
			GetPathCompleted?.Invoke (this, e);
		}

		protected virtual void OnMoveStarting (StartingEventArgs<Tuple<INode, INode>> e)
		{
			MoveStarting?.Invoke (this, e);
		}

		protected virtual void OnMoveExecuting (ResultEventArgs<Tuple<ProviderPath, INode, INode>> e)
		{
			MoveExecuting?.Invoke (this, e);
		}

		protected virtual void OnMoveCompleted (ResultEventArgs<Tuple<INode, INode>> e)
		{
			MoveCompleted?.Invoke (this, e);
		}

		protected virtual void OnRefreshStarting (StartingEventArgs<INode> e)
		{
			RefreshStarting?.Invoke (this, e);
		}

		protected virtual void OnRefreshExecuting (ResultEventArgs<INode> e)
		{
			RefreshExecuting?.Invoke (this, e);
		}

		protected virtual void OnRefreshCompleted (ResultEventArgs<INode> e)
		{
			RefreshCompleted?.Invoke (this, e);
		}

		protected virtual void OnSaveContentStarting (StartingEventArgs<Tuple<INode, NodeContent>> e)
		{
			SaveContentStarting?.Invoke (this, e);
		}

		protected virtual void OnSaveContentExecuting (ResultEventArgs<Tuple<INode, NodeContent>> e)
		{
			SaveContentExecuting?.Invoke (this, e);
		}

		protected virtual void OnSaveContentCompleted (ResultEventArgs<INode> e)
		{
			SaveContentCompleted?.Invoke (this, e);
		}

		protected virtual void OnSetAttributesStarting (StartingEventArgs<Tuple<INode, NodeAttributes>> e)
		{
			SetAttributesStarting?.Invoke (this, e);
		}

		protected virtual void OnSetAttributesExecuting (ResultEventArgs<Tuple<INode, NodeAttributes>> e)
		{
			SetAttributesExecuting?.Invoke (this, e);
		}

		protected virtual void OnSetAttributesCompleted (ResultEventArgs<INode> e)
		{
			SetAttributesCompleted?.Invoke (this, e);
		}

		protected virtual void OnSetTimesStarting (StartingEventArgs<Tuple<INode, NodeTimeInfo>> e)
		{
			SetTimesStarting?.Invoke (this, e);
		}

		protected virtual void OnSetTimesExecuting (ResultEventArgs<Tuple<INode, NodeTimeInfo>> e)
		{
			SetTimesExecuting?.Invoke (this, e);
		}

		protected virtual void OnSetTimesCompleted (ResultEventArgs<INode> e)
		{
			SetTimesCompleted?.Invoke (this, e);
		}

		protected virtual void OnGetLengthStarting (StartingEventArgs<INode> e)
		{
			GetLengthStarting?.Invoke (this, e);
		}

		protected virtual void OnGetLengthExecuting (ResultEventArgs<Tuple<INode, long>> e)
		{
			GetLengthExecuting?.Invoke (this, e);
		}

		protected virtual void OnGetLengthCompleted (ResultEventArgs<Tuple<INode, long>> e)
		{
			GetLengthCompleted?.Invoke (this, e);
		}

		protected virtual void OnGetChildrenStarting (StartingEventArgs<INode> e)
		{
			GetChildrenStarting?.Invoke (this, e);
		}

		protected virtual void OnGetChildrenExecuting (ResultEventArgs<Tuple<INode, NodeType, IEnumerable<INode>>> e)
		{
			GetChildrenExecuting?.Invoke (this, e);
		}

		protected virtual void OnGetChildrenCompleted (ResultEventArgs<Tuple<INode, NodeType, IEnumerable<INode>>> e)
		{
			GetChildrenCompleted?.Invoke (this, e);
		}

		protected virtual void OnGetContentStarting (StartingEventArgs<Tuple<INode, NodeContentParameters>> e)
		{
			GetContentStarting?.Invoke (this, e);
		}

		protected virtual void OnGetContentExecuting (ResultEventArgs<Tuple<INode, NodeContentParameters, NodeContent>> e)
		{
			// The handler is copied to a local once, so the null check and the call use the same
			// delegate list.
			var handler = GetContentExecuting;
			if (handler != null)
			{
				handler (this, e);
				// Content is attached only when a handler ran, because a handler may have placed
				// the NodeContent in e.Value.
				AttachContent (e);
			}
		}

		private static void AttachContent (ResultEventArgs<Tuple<INode, NodeContentParameters, NodeContent>> e)
		{
			NodeContent content = e.Value.Item3;
			// When no content was produced, nothing is attached and no error is raised.
			if (content == null)
				return;

			INode node = e.Value.Item1;
			content.AttachNode (node);
		}

		protected virtual void OnGetContentCompleted (ResultEventArgs<Tuple<INode, NodeContentParameters, NodeContent>> e)
		{
			var handler = GetContentCompleted;
			if (handler != null)
			{
				handler (this, e);
				AttachContent (e);
			}
		}

		protected virtual void OnGetAttributesExecuting (ResultEventArgs<Tuple<INode, NodeAttributes>> e)
		{
			GetAttributesExecuting?.Invoke (this, e);
		}

		protected virtual void OnGetAttributesCompleted (ResultEventArgs<Tuple<INode, NodeAttributes>> e)
		{
			GetAttributesCompleted?.Invoke (this, e);
		}

		protected virtual void OnCopyStarting (StartingEventArgs<Tuple<INode, INode>> e)
		{
			CopyStarting?.Invoke (this, e);
		}

		protected virtual void OnCopyExecuting (ResultEventArgs<Tuple<INode, INode>> e)
		{
			CopyExecuting?.Invoke (this, e);
		}

		#endregion
	}
}
