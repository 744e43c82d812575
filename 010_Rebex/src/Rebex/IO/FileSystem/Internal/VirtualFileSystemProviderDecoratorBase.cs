using System;
using System.Collections.Generic;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Base class for interceptors.
	/// </summary>
	internal abstract class VirtualFileSystemProviderDecoratorBase :
		IVirtualFileSystemProvider, IVirtualFileSystemProviderBase, IVfsInternalDataStore, IVfsNodeFactory,
		IVfsNodeLookup, IVfsDecoratable, IVirtualFileSystemProviderEx, IVfsDiagnostics,
		IDisposable
	{
		/// <summary>
		/// Fields details:
		///	disposed: The variable indicating disposed state.
		///	vfsProvider: The reference to wrapped VirtualFileSystemProvider.
		/// </summary>
		bool disposed;
		/// <summary>
		/// This field is readonly and non-null once the constructor completes. Every forwarded call
		/// and event subscription goes to this object.
		/// </summary>
		readonly IVirtualFileSystemProvider vfsProvider;

		/// <summary>
		/// Creates a decorator of the same kind around given provider.
		/// </summary>
		/// <param name="vfsProvider">The provider to wrap.</param>
		/// <returns>The new decorator.</returns>
		public abstract IVirtualFileSystemProvider CreateDecorator(IVirtualFileSystemProvider vfsProvider);

		/// <summary>
		/// Initializes a new instance of the <see cref="VirtualFileSystemProviderDecoratorBase"/> class and sets its argument as wrapped instance.
		/// </summary>
		/// <param name="vfsProvider">The wrapped vfs provider.</param>
		protected VirtualFileSystemProviderDecoratorBase(IVirtualFileSystemProvider vfsProvider)
		{
			// A decorator without a wrapped provider could not forward anything, so null is
			// rejected up front.
			if (vfsProvider == null)
			{
				throw new ArgumentNullException("vfsProvider");
			}

			// The field is set before the wrapped provider is handed this instance, so any call it
			// makes back during registration already finds a wrapped provider.
			this.vfsProvider = vfsProvider;

			// A wrapped provider that supports decoration is told that this instance is its
			// decorator of delegations. A provider that does not support it is wrapped as is and
			// gets no such link.
			IVfsDecoratable decoratable = vfsProvider as IVfsDecoratable;
			if (decoratable != null)
			{
				decoratable.SetDecoratorOfDelegations(this);
			}
		}

		/// <summary>
		/// Gets the encapsulated <c>VirtualFileSystemProvider</c> instance.
		/// </summary>
		public IVirtualFileSystemProvider Base
		{
			// Every access checks the disposed state, so derived classes that reach the wrapped
			// provider through Base get the same guard as the members below.
			get
			{
				ThrowIfDisposed();
				return this.vfsProvider;
			}
		}

		/// <summary>
		/// Gets the type of the virtual file system.
		/// </summary>
		/// <value>Type of virtual file system.</value>
		public virtual string Protocol
		{
			get
			{
				ThrowIfDisposed();
				return this.Base.Protocol;
			}
		}

		/// <summary>
		/// Gets the protocol encoding.
		/// </summary>
		/// <value>The protocol encoding.</value>
		public virtual VfsEncoding ProtocolEncoding
		{
			get
			{
				ThrowIfDisposed();
				return this.Base.ProtocolEncoding;
			}
		}

		/// <summary>
		/// Gets or sets a user-defined object that can be used by the calling application to store additional information.
		/// </summary>
		/// <value>The user specific data.</value>
		public object Context
		{
			// Context is not virtual. It is stored on the wrapped provider, so every decorator in
			// a chain reads and writes the same value.
			get
			{
				ThrowIfDisposed();
				return this.Base.Context;
			}
			set
			{
				ThrowIfDisposed();
				this.Base.Context = value;
			}
		}

		/// <summary>
		/// Gets the root node.
		/// </summary>
		/// <returns>The root node.</returns>
		public virtual IVfsDirectoryNode GetRootNode()
		{
			// The disposed check comes first, so a disposed decorator throws
			// ObjectDisposedException even before the wrapped provider would run.
			ThrowIfDisposed();
			return this.Base.GetRootNode();
		}

		/// <summary>
		/// Gets the nodes represented by given node paths.
		/// </summary>
		/// <param name="nodePaths">The node paths.</param>
		/// <returns>The nodes represented by node paths.</returns>
		public virtual IEnumerable<IVfsNode> GetNodes(IEnumerable<INodePath> nodePaths)
		{
			ThrowIfDisposed();
			return this.Base.GetNodes(nodePaths);
		}

		/// <summary>
		/// Gets the nodes of specified type represented by given node paths.
		/// </summary>
		/// <typeparam name="TNodeType">Type of the node.</typeparam>
		/// <param name="nodePaths">The node paths.</param>
		/// <returns>The nodes represented by node paths.</returns>
		public virtual IEnumerable<TNodeType> GetNodes<TNodeType>(IEnumerable<INodePath> nodePaths)
			where TNodeType : class, IVfsNode
		{
			ThrowIfDisposed();
			return this.Base.GetNodes<TNodeType>(nodePaths);
		}

		/// <summary>
		/// Gets the node represented by given node path.
		/// </summary>
		/// <param name="nodePath">Node path that identifies the node.</param>
		/// <returns>The node represented by node path.</returns>
		public virtual IVfsNode GetNode(INodePath nodePath)
		{
			ThrowIfDisposed();
			return this.Base.GetNode(nodePath);
		}

		/// <summary>
		/// Gets the node of specified type represented by given node path.
		/// </summary>
		/// <typeparam name="TNodeType">Type of the node.</typeparam>
		/// <param name="nodePath">Node path that identifies the node.</param>
		/// <returns>The node represented by node path.</returns>
		public virtual TNodeType GetNode<TNodeType>(INodePath nodePath)
			where TNodeType : class, IVfsNode
		{
			ThrowIfDisposed();
			return this.Base.GetNode<TNodeType>(nodePath);
		}

		/// <summary>
		/// Determines whether given node path represents in the file system.
		/// </summary>
		/// <param name="nodePath">Node path to check.</param>
		/// <returns><c>true</c> if a node exists at given path; <c>false</c> otherwise.</returns>
		public virtual bool NodeExists(INodePath nodePath)
		{
			ThrowIfDisposed();
			return this.Base.NodeExists(nodePath);
		}

		/// <summary>
		/// Determines whether given node exists in the file system.
		/// </summary>
		/// <param name="node">Node to be checked.</param>
		/// <returns><c>true</c> if given node exists in the file system; <c>false</c> otherwise.</returns>
		public virtual bool NodeExists(IVfsNode node)
		{
			ThrowIfDisposed();
			return this.Base.NodeExists(node);
		}

		/// <summary>
		/// Creates new directory node.
		/// </summary>
		/// <param name="parentOrSelfNode">The existing node to use as a container for the new node or the path to new node.</param>
		/// <param name="newDirectory">The new directory node.</param>
		/// <returns>The node representing created directory.</returns>
		public virtual IVfsNode CreateDirectory(IVfsNode parentOrSelfNode, IVfsNode newDirectory)
		{
			ThrowIfDisposed();
			return this.Base.CreateDirectory(parentOrSelfNode, newDirectory);
		}

		/// <summary>
		/// Creates new directory node.
		/// </summary>
		/// <param name="parentOrSelfPath">The existing node to use as a container for the new node or the path to new node.</param>
		/// <param name="newDirectory">The new directory node.</param>
		/// <returns>The node representing created directory.</returns>
		public virtual IVfsNode CreateDirectory(INodePath parentOrSelfPath, IVfsNode newDirectory)
		{
			ThrowIfDisposed();
			return this.Base.CreateDirectory(parentOrSelfPath, newDirectory);
		}

		/// <summary>
		/// Creates new empty file node.
		/// </summary>
		/// <param name="parentOrSelfNode">The existing directory node to use as a container for the new node or the path to new node.</param>
		/// <param name="newFileNodeName">Name of the new file node.</param>
		/// <returns>The node representing created file.</returns>
		public virtual IVfsNode CreateFile(IVfsNode parentOrSelfNode, string newFileNodeName)
		{
			ThrowIfDisposed();
			return this.Base.CreateFile(parentOrSelfNode, newFileNodeName);
		}

		/// <summary>
		/// Creates new empty file node.
		/// </summary>
		/// <param name="parentOrSelfPath">The existing directory node to use as a container for the new node or the path to new node.</param>
		/// <param name="newFileNodeName">Name of the new file node.</param>
		/// <returns>The node representing created file.</returns>
		public virtual IVfsNode CreateFile(INodePath parentOrSelfPath, string newFileNodeName)
		{
			ThrowIfDisposed();
			return this.Base.CreateFile(parentOrSelfPath, newFileNodeName);
		}

		/// <summary>
		/// Moves a node to the target.
		/// </summary>
		/// <param name="sourceNode">The node to move.</param>
		/// <param name="targetNode">The target node.</param>
		/// <returns>The moved node.</returns>
		public virtual IVfsNode MoveNode(IVfsNode sourceNode, IVfsNode targetNode)
		{
			ThrowIfDisposed();
			return this.Base.MoveNode(sourceNode, targetNode);
		}

		/// <summary>
		/// Moves a node to the target.
		/// </summary>
		/// <param name="sourceNode">The node to move.</param>
		/// <param name="targetPath">The target path.</param>
		/// <returns>The moved node.</returns>
		public virtual IVfsNode MoveNode(IVfsNode sourceNode, INodePath targetPath)
		{
			ThrowIfDisposed();
			return this.Base.MoveNode(sourceNode, targetPath);
		}

		/// <summary>
		/// Moves a node to the target.
		/// </summary>
		/// <param name="sourcePath">The path of the node to move.</param>
		/// <param name="targetNode">The target node.</param>
		/// <returns>The moved node.</returns>
		public virtual IVfsNode MoveNode(INodePath sourcePath, IVfsNode targetNode)
		{
			ThrowIfDisposed();
			return this.Base.MoveNode(sourcePath, targetNode);
		}

		/// <summary>
		/// Copies a node to the target.
		/// </summary>
		/// <param name="sourceNode">The node to copy.</param>
		/// <param name="targetNode">The target node.</param>
		/// <returns>The copied node.</returns>
		public virtual IVfsNode CopyNode(IVfsNode sourceNode, IVfsNode targetNode)
		{
			ThrowIfDisposed();
			return this.Base.CopyNode(sourceNode, targetNode);
		}

		/// <summary>
		/// Copies a node to the target.
		/// </summary>
		/// <param name="sourcePath">The path of the node to copy.</param>
		/// <param name="targetPath">The target path.</param>
		/// <returns>The copied node.</returns>
		public virtual IVfsNode CopyNode(INodePath sourcePath, INodePath targetPath)
		{
			ThrowIfDisposed();
			return this.Base.CopyNode(sourcePath, targetPath);
		}

		/// <summary>
		/// Copies a node to the target.
		/// </summary>
		/// <param name="sourcePath">The path of the node to copy.</param>
		/// <param name="targetNode">The target node.</param>
		/// <returns>The copied node.</returns>
		public virtual IVfsNode CopyNode(INodePath sourcePath, IVfsNode targetNode)
		{
			ThrowIfDisposed();
			return this.Base.CopyNode(sourcePath, targetNode);
		}

		/// <summary>
		/// Copies a node to the target.
		/// </summary>
		/// <param name="sourceNode">The node to copy.</param>
		/// <param name="targetPath">The target path.</param>
		/// <returns>The copied node.</returns>
		public virtual IVfsNode CopyNode(IVfsNode sourceNode, INodePath targetPath)
		{
			ThrowIfDisposed();
			return this.Base.CopyNode(sourceNode, targetPath);
		}

		/// <summary>
		/// Deletes an existing node.
		/// </summary>
		/// <param name="node">The node to delete.</param>
		/// <returns>The deleted node.</returns>
		public virtual IVfsNode DeleteNode(IVfsNode node)
		{
			ThrowIfDisposed();
			return this.Base.DeleteNode(node);
		}

		/// <summary>
		/// Deletes an existing node.
		/// </summary>
		/// <param name="nodePath">The path of the node to delete.</param>
		/// <returns>The deleted node.</returns>
		public virtual IVfsNode DeleteNode(INodePath nodePath)
		{
			ThrowIfDisposed();
			return this.Base.DeleteNode(nodePath);
		}

		/// <summary>
		/// Gets the content of an existing node.
		/// </summary>
		/// <param name="nodePath">The path of the existing node.</param>
		/// <param name="contentParameters">The content parameters.</param>
		/// <returns>The node content.</returns>
		public virtual NodeContent GetContent(INodePath nodePath, NodeContentParameters contentParameters)
		{
			ThrowIfDisposed();
			return this.Base.GetContent(nodePath, contentParameters);
		}

		/// <summary>
		/// Gets the content of an existing node.
		/// </summary>
		/// <param name="node">The existing node.</param>
		/// <param name="contentParameters">The content parameters.</param>
		/// <returns>The node content.</returns>
		public virtual NodeContent GetContent(IVfsNode node, NodeContentParameters contentParameters)
		{
			ThrowIfDisposed();
			return this.Base.GetContent(node, contentParameters);
		}

		/// <summary>
		/// Sets the content of an existing node.
		/// </summary>
		/// <param name="nodePath">The path of the existing node.</param>
		/// <param name="content">The new content.</param>
		/// <returns>The node with new content.</returns>
		public virtual IVfsNode SetContent(INodePath nodePath, NodeContent content)
		{
			return this.Base.SetContent(nodePath, content);
		}

		/// <summary>
		/// Sets the content of an existing node.
		/// </summary>
		/// <param name="node">The existing node.</param>
		/// <param name="content">The new content.</param>
		/// <returns>The node with new content.</returns>
		public virtual IVfsNode SetContent(IVfsNode node, NodeContent content)
		{
			ThrowIfDisposed();
			return this.Base.SetContent(node, content);
		}

		/// <summary>
		/// Sets node attributes of an existing node.
		/// </summary>
		/// <param name="node">The existing node.</param>
		/// <param name="attributes">The node attributes.</param>
		/// <returns>The node with new attributes.</returns>
		public virtual IVfsNode SetAttributes(IVfsNode node, NodeAttributes attributes)
		{
			ThrowIfDisposed();
			return this.Base.SetAttributes(node, attributes);
		}

		/// <summary>
		/// Sets node attributes of an existing node.
		/// </summary>
		/// <param name="nodePath">The path of the existing node.</param>
		/// <param name="attributes">The node attributes.</param>
		/// <returns>The node with new attributes.</returns>
		public virtual IVfsNode SetAttributes(INodePath nodePath, NodeAttributes attributes)
		{
			ThrowIfDisposed();
			return this.Base.SetAttributes(nodePath, attributes);
		}

		/// <summary>
		/// Gets the length of a file in bytes.
		/// </summary>
		/// <param name="file">The existing file.</param>
		/// <returns>Length of the file in bytes.</returns>
		public virtual long GetFileLength(IVfsNode file)
		{
			ThrowIfDisposed();
			return this.Base.GetFileLength(file);
		}

		/// <summary>
		/// Gets the length of a file in bytes.
		/// </summary>
		/// <param name="filePath">The path of the existing file.</param>
		/// <returns>Length of the file in bytes.</returns>
		public virtual long GetFileLength(INodePath filePath)
		{
			ThrowIfDisposed();
			return this.Base.GetFileLength(filePath);
		}

		/// <summary>
		/// Determines node attributes of given node.
		/// </summary>
		/// <returns>The node attributes.</returns>
		public virtual NodeAttributes GetAttributes(IVfsNode node)
		{
			ThrowIfDisposed();
			return this.Base.GetAttributes(node);
		}

		/// <summary>
		/// Determines node attributes of existing node.
		/// </summary>
		/// <param name="nodePath">The path of the existing node.</param>
		/// <returns>The node attributes.</returns>
		public virtual NodeAttributes GetAttributes(INodePath nodePath)
		{
			ThrowIfDisposed();
			return this.Base.GetAttributes(nodePath);
		}

		/// <summary>
		/// Returns the node time info of an existing node.
		/// </summary>
		/// <param name="node">The existing node.</param>
		/// <returns>The time info.</returns>
		public virtual NodeTimeInfo GetTimeInfo(IVfsNode node)
		{
			ThrowIfDisposed();
			return this.Base.GetTimeInfo(node);
		}

		/// <summary>
		/// Returns the node time info of an existing node.
		/// </summary>
		/// <param name="nodePath">The path of the existing node.</param>
		/// <returns>The time info.</returns>
		public virtual NodeTimeInfo GetTimeInfo(INodePath nodePath)
		{
			return this.Base.GetTimeInfo(nodePath);
		}

		/// <summary>
		/// Sets time info of an existing node.
		/// </summary>
		/// <param name="node">The existing node.</param>
		/// <param name="timeInfo">The time info.</param>
		/// <returns>The node representing the same node as <paramref name="node"/>, with new time info.</returns>
		public virtual IVfsNode SetTimeInfo(IVfsNode node, NodeTimeInfo timeInfo)
		{
			ThrowIfDisposed();
			return this.Base.SetTimeInfo(node, timeInfo);
		}

		/// <summary>
		/// Sets time info of an existing node.
		/// </summary>
		/// <param name="nodePath">The path of the existing node.</param>
		/// <param name="timeInfo">The time info.</param>
		/// <returns>The node representing the same node as <paramref name="nodePath"/>, with new time info.</returns>
		public virtual IVfsNode SetTimeInfo(INodePath nodePath, NodeTimeInfo timeInfo)
		{
			ThrowIfDisposed();
			return this.Base.SetTimeInfo(nodePath, timeInfo);
		}

		/// <summary>
		/// Returns enumerable collection of children nodes of a given node.
		/// </summary>
		/// <param name="parentNode">The existing node.</param>
		/// <param name="nodeTypeFilter">The type of nodes to list.</param>
		/// <returns>An enumerable collection of child nodes.</returns>
		public virtual IEnumerable<TNodeType> GetChildren<TNodeType>(IVfsNode parentNode, NodeType nodeTypeFilter = NodeType.All)
			where TNodeType : class, IVfsNode
		{
			// The default nodeTypeFilter of NodeType.All is applied at compile time by callers of
			// this method. The value actually passed is forwarded unchanged.
			ThrowIfDisposed();
			return this.Base.GetChildren<TNodeType>(parentNode, nodeTypeFilter);
		}

		/// <summary>
		/// Returns enumerable collection of children nodes of a given node.
		/// </summary>
		/// <param name="nodePath">The path of the existing node.</param>
		/// <param name="nodeTypeFilter">The type of nodes to list.</param>
		/// <returns>An enumerable collection of child nodes.</returns>
		public virtual IEnumerable<TNodeType> GetChildren<TNodeType>(INodePath nodePath, NodeType nodeTypeFilter = NodeType.All)
			where TNodeType : class, IVfsNode
		{
			ThrowIfDisposed();
			return this.Base.GetChildren<TNodeType>(nodePath, nodeTypeFilter);
		}

		/// <summary>
		/// Gets the path of a given node.
		/// </summary>
		/// <param name="node">The existing node.</param>
		/// <returns>The node path.</returns>
		public virtual INodePath GetNodePath(IVfsNode node)
		{
			ThrowIfDisposed();
			return this.Base.GetNodePath(node);
		}

		/// <summary>
		/// Gets the internal data associated with given node. Internal provider's data associated with this node.
		/// </summary>
		/// <typeparam name="TData">The type of data to return.</typeparam>
		/// <param name="parentOrSelfNode">The existing node giving access to node-specific internal data.</param>
		/// <param name="key">Object identifying the data to return.</param>
		/// <returns>Node-specific internal data associated with this node.</returns>
		public virtual TData GetInternalData<TData>(object parentOrSelfNode, string key)
		{
			// The key and node are passed through untouched. Any meaning of the stored data
			// belongs to the wrapped provider.
			ThrowIfDisposed();
			return this.Base.GetInternalData<TData>(parentOrSelfNode, key);
		}

		/// <summary>
		/// Sets given internal data associated with given node. Internal provider's data associated with this node.
		/// </summary>
		/// <typeparam name="TData">The type of data to set.</typeparam>
		/// <param name="parentOrSelfNode">The existing node identifying the node.</param>
		/// <param name="key">Object identifying the data.</param>
		/// <param name="internalData">The internal data.</param>
		public virtual void SetInternalData<TData>(object parentOrSelfNode, string key, TData internalData)
		{
			ThrowIfDisposed();
			this.Base.SetInternalData<TData>(parentOrSelfNode, key, internalData);
		}

		/// <summary>
		/// Fires when <c>GetRootNode()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsCallbackRequestedEventArgs<object>> GetRootNodeRequested
		{
			// Event accessors subscribe directly on the wrapped provider's event. The handler list
			// lives there, not in this instance, and a handler must be removed through a provider
			// that reaches the same wrapped event.
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetRootNodeRequested += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetRootNodeRequested -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetRootNode()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<IVfsDirectoryNode>> GetRootNodeRequestedEx
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetRootNodeRequestedEx += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetRootNodeRequestedEx -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetRootNode()</c> is specified after call on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<IVfsDirectoryNode>> GetRootNodeCallbackCalled
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetRootNodeCallbackCalled += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetRootNodeCallbackCalled -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetNode()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsCallbackRequestedEventArgs<INodePath>> GetNodeRequested
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeRequested += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeRequested -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetNode()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<INodePath, IVfsNode>>> GetNodeRequestedEx
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeRequestedEx += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeRequestedEx -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetNode()</c> is specified after call on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<INodePath, IVfsNode>>> GetNodeCallbackCalled
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeCallbackCalled += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeCallbackCalled -= value;
			}
		}

		/// <summary>
		/// Fires when <c>NodeExists()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsCallbackRequestedEventArgs<IVfsNode>> NodeExistsRequested
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.NodeExistsRequested += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.NodeExistsRequested -= value;
			}
		}

		/// <summary>
		/// Fires when <c>NodeExists()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, bool>>> NodeExistsRequestedEx
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.NodeExistsRequestedEx += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.NodeExistsRequestedEx -= value;
			}
		}

		/// <summary>
		/// Fires when <c>NodeExists()</c> is specified after call on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, bool>>> NodeExistsCallbackCalled
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.NodeExistsCallbackCalled += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.NodeExistsCallbackCalled -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetNodes()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsCallbackRequestedEventArgs<IEnumerable<INodePath>>> GetNodesRequested
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodesRequested += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodesRequested -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetNodes()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IEnumerable<INodePath>, IEnumerable<IVfsNode>>>> GetNodesRequestedEx
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodesRequestedEx += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodesRequestedEx -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetNodes()</c> specified after call on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IEnumerable<INodePath>, IEnumerable<IVfsNode>>>> GetNodesCallbackCalled
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodesCallbackCalled += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodesCallbackCalled -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetNodePath()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsCallbackRequestedEventArgs<IVfsNode>> GetNodePathRequested
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodePathRequested += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodePathRequested -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetNodePath()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, INodePath>>> GetNodePathRequestedEx
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodePathRequestedEx += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodePathRequestedEx -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetNodePath()</c> specified after call on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, INodePath>>> GetNodePathCallbackCalled
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodePathCallbackCalled += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodePathCallbackCalled -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetInternalData()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsCallbackRequestedEventArgs<Tuple<IVfsNode, string>>> GetInternalDataRequested
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetInternalDataRequested += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetInternalDataRequested -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetInternalData()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, string, object>>> GetInternalDataRequestedEx
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetInternalDataRequestedEx += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetInternalDataRequestedEx -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetInternalData()</c> is specified after call on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, string, object>>> GetInternalDataCallbackCalled
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetInternalDataCallbackCalled += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetInternalDataCallbackCalled -= value;
			}
		}

		/// <summary>
		/// Fires when <c>SetInternalData()</c> is called of underlying provider.
		/// </summary>
		public event EventHandler<VfsCallbackRequestedEventArgs<Tuple<IVfsNode, string, object>>> SetInternalDataRequested
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.SetInternalDataRequested += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.SetInternalDataRequested -= value;
			}
		}

		/// <summary>
		/// Fires when <c>SetInternalData()</c> is called of underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, string, object>>> SetInternalDataRequestedEx
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.SetInternalDataRequestedEx += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.SetInternalDataRequestedEx -= value;
			}
		}

		/// <summary>
		/// Fires when <c>SetInternalData()</c> is specified after call on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, string>>> SetInternalDataCallbackCalled
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.SetInternalDataCallbackCalled += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.SetInternalDataCallbackCalled -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetChildren()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsCallbackRequestedEventArgs<IVfsNode>> GetChildrenRequested
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetChildrenRequested += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetChildrenRequested -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetChildren()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, NodeType, IEnumerable<IVfsNode>>>> GetChildrenRequestedEx
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetChildrenRequestedEx += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetChildrenRequestedEx -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetChildren()</c> is specified after call on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, NodeType, IEnumerable<IVfsNode>>>> GetChildrenCallbackCalled
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetChildrenCallbackCalled += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetChildrenCallbackCalled -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetContent()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsCallbackRequestedEventArgs<Tuple<IVfsNode, NodeContentParameters>>> GetNodeContentRequested
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeContentRequested += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeContentRequested -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetContent()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, NodeContentParameters, NodeContent>>> GetNodeContentRequestedEx
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeContentRequestedEx += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeContentRequestedEx -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetContent()</c> is specified after call on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, NodeContentParameters, NodeContent>>> GetNodeContentCallbackCalled
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeContentCallbackCalled += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeContentCallbackCalled -= value;
			}
		}

		/// <summary>
		/// Fires when <c>SetContent()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsCallbackRequestedEventArgs<Tuple<IVfsNode, NodeContent>>> SetNodeContentRequested
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.SetNodeContentRequested += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.SetNodeContentRequested -= value;
			}
		}

		/// <summary>
		/// Fires when <c>SetContent()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, NodeContent>>> SetNodeContentRequestedEx
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.SetNodeContentRequestedEx += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.SetNodeContentRequestedEx -= value;
			}
		}

		/// <summary>
		/// Fires when <c>SetContent()</c> is specified after call on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<IVfsNode>> SetNodeContentCallbackCalled
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.SetNodeContentCallbackCalled += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.SetNodeContentCallbackCalled -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetAttributes()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsCallbackRequestedEventArgs<IVfsNode>> GetNodeAttributesRequested
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeAttributesRequested += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeAttributesRequested -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetAttributes()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, NodeAttributes>>> GetNodeAttributesRequestedEx
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeAttributesRequestedEx += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeAttributesRequestedEx -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetAttributes()</c> is specified after call on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, NodeAttributes>>> GetNodeAttributesCallbackCalled
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeAttributesCallbackCalled += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeAttributesCallbackCalled -= value;
			}
		}

		/// <summary>
		/// Fires when <c>SetAttributes()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsCallbackRequestedEventArgs<Tuple<IVfsNode, NodeAttributes>>> SetNodeAttributesRequested
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.SetNodeAttributesRequested += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.SetNodeAttributesRequested -= value;
			}
		}

		/// <summary>
		/// Fires when <c>SetAttributes()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, NodeAttributes>>> SetNodeAttributesRequestedEx
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.SetNodeAttributesRequestedEx += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.SetNodeAttributesRequestedEx -= value;
			}
		}

		/// <summary>
		/// Fires when <c>SetAttributes()</c> is specified after call on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<IVfsNode>> SetNodeAttributesCallbackCalled
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.SetNodeAttributesCallbackCalled += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.SetNodeAttributesCallbackCalled -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetTimeInfo()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsCallbackRequestedEventArgs<IVfsNode>> GetNodeTimeInfoRequested
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeTimeInfoRequested += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeTimeInfoRequested -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetTimeInfo()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, NodeTimeInfo>>> GetNodeTimeInfoRequestedEx
		{
			add
			{
				this.vfsProvider.GetNodeTimeInfoRequestedEx += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeTimeInfoRequestedEx -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetTimeInfo()</c> is specified after call on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, NodeTimeInfo>>> GetNodeTimeInfoCallbackCalled
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeTimeInfoCallbackCalled += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeTimeInfoCallbackCalled -= value;
			}
		}

		/// <summary>
		/// Fires when <c>SetTimeInfo()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsCallbackRequestedEventArgs<Tuple<IVfsNode, NodeTimeInfo>>> SetNodeTimeInfoRequested
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.SetNodeTimeInfoRequested += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.SetNodeTimeInfoRequested -= value;
			}
		}

		/// <summary>
		/// Fires when <c>SetTimeInfo()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, NodeTimeInfo>>> SetNodeTimeInfoRequestedEx
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.SetNodeTimeInfoRequestedEx += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.SetNodeTimeInfoRequestedEx -= value;
			}
		}

		/// <summary>
		/// Fires when <c>SetTimeInfo()</c> is specified after call on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<IVfsNode>> SetNodeTimeInfoCallbackCalled
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.SetNodeTimeInfoCallbackCalled += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.SetNodeTimeInfoCallbackCalled -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetFileLength()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsCallbackRequestedEventArgs<IVfsNode>> GetNodeLengthRequested
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeLengthRequested += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeLengthRequested -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetFileLength()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, long>>> GetNodeLengthRequestedEx
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeLengthRequestedEx += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeLengthRequestedEx -= value;
			}
		}

		/// <summary>
		/// Fires when <c>GetFileLength()</c> is specified after call on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, long>>> GetNodeLengthCallbackCalled
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeLengthCallbackCalled += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.GetNodeLengthCallbackCalled -= value;
			}
		}

		/// <summary>
		/// Fires when <c>MoveNode()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsCallbackRequestedEventArgs<Tuple<IVfsNode, IVfsNode>>> NodeMoveRequested
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.NodeMoveRequested += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.NodeMoveRequested -= value;
			}
		}

		/// <summary>
		/// Fires when <c>MoveNode()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<INodePath, IVfsNode, IVfsNode>>> NodeMoveRequestedEx
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.NodeMoveRequestedEx += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.NodeMoveRequestedEx -= value;
			}
		}

		/// <summary>
		/// Fires when <c>MoveNode()</c> is specified after call on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, IVfsNode>>> NodeMoveCallbackCalled
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.NodeMoveCallbackCalled += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.NodeMoveCallbackCalled -= value;
			}
		}

		/// <summary>
		/// Fires when <c>CopyNode()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsCallbackRequestedEventArgs<Tuple<IVfsNode, IVfsNode>>> NodeCopyRequested
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.NodeCopyRequested += value;
			}
			remove
			{
				this.vfsProvider.NodeCopyRequested -= value;
			}
		}

		/// <summary>
		/// Fires when <c>CopyNode()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, IVfsNode>>> NodeCopyRequestedEx
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.NodeCopyRequestedEx += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.NodeCopyRequestedEx -= value;
			}
		}

		/// <summary>
		/// Fires when <c>CopyNode()</c> is specified after call on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<IVfsNode, IVfsNode>>> NodeCopyCallbackCalled
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.NodeCopyCallbackCalled += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.NodeCopyCallbackCalled -= value;
			}
		}

		/// <summary>
		/// Fires when <c>CreateDirectory()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsCallbackRequestedEventArgs<IVfsNode>> CreateDirectoryRequested
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.CreateDirectoryRequested += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.CreateDirectoryRequested -= value;
			}
		}

		/// <summary>
		/// Fires when <c>CreateDirectory()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<IVfsNode>> CreateDirectoryRequestedEx
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.CreateDirectoryRequestedEx += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.CreateDirectoryRequestedEx -= value;
			}
		}

		/// <summary>
		/// Fires when <c>CreateDirectory()</c> is specified after call on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<IVfsNode>> CreateDirectoryCallbackCalled
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.CreateDirectoryCallbackCalled += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.CreateDirectoryCallbackCalled -= value;
			}
		}

		/// <summary>
		/// Fires when <c>CreateFile()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsCallbackRequestedEventArgs<Tuple<string, IVfsNode>>> CreateFileRequested
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.CreateFileRequested += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.CreateFileRequested -= value;
			}
		}

		/// <summary>
		/// Fires when <c>CreateFile()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<Tuple<string, IVfsNode>>> CreateFileRequestedEx
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.CreateFileRequestedEx += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.CreateFileRequestedEx -= value;
			}
		}

		/// <summary>
		/// Fires when <c>CreateFile()</c> is specified after call on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<IVfsNode>> CreateFileCallbackCalled
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.CreateFileCallbackCalled += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.CreateFileCallbackCalled -= value;
			}
		}

		/// <summary>
		/// Fires when <c>DeleteNode()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsCallbackRequestedEventArgs<IVfsNode>> DeleteNodeRequested
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.DeleteNodeRequested += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.DeleteNodeRequested -= value;
			}
		}

		/// <summary>
		/// Fires when <c>DeleteNode()</c> is called on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<IVfsNode>> DeleteNodeRequestedEx
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.DeleteNodeRequestedEx += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.DeleteNodeRequestedEx -= value;
			}
		}

		/// <summary>
		/// Fires when <c>DeleteNode()</c> is specified after call on underlying provider.
		/// </summary>
		public event EventHandler<VfsOperationRequestedEventArgs<IVfsNode>> DeleteNodeCallbackCalled
		{
			add
			{
				ThrowIfDisposed();
				this.vfsProvider.DeleteNodeCallbackCalled += value;
			}
			remove
			{
				ThrowIfDisposed();
				this.vfsProvider.DeleteNodeCallbackCalled -= value;
			}
		}

		/// <summary>
		/// Creates a file node.
		/// </summary>
		/// <param name="name">The node name.</param>
		/// <param name="parent">The parent directory node.</param>
		/// <param name="nodeData">The data of the new node.</param>
		/// <returns>The created node.</returns>
		public virtual IVfsFileNode CreateFileNode(string name, IVfsDirectoryNode parent, VfsNodeData nodeData)
		{
			// Node creation is forwarded, so nodes built here come from the wrapped provider's
			// factory unless a derived class overrides this method.
			ThrowIfDisposed();
			return this.Base.CreateFileNode(name, parent, nodeData);
		}

		/// <summary>
		/// Creates a link node.
		/// </summary>
		/// <param name="name">The node name.</param>
		/// <param name="parent">The parent directory node.</param>
		/// <param name="nodeData">The data of the new node.</param>
		/// <returns>The created node.</returns>
		public virtual IVfsLinkNode CreateLinkNode(string name, IVfsDirectoryNode parent, VfsNodeData nodeData)
		{
			ThrowIfDisposed();
			return this.Base.CreateLinkNode(name, parent, nodeData);
		}

		/// <summary>
		/// Creates a directory node.
		/// </summary>
		/// <param name="name">The node name.</param>
		/// <param name="parent">The parent directory node.</param>
		/// <param name="nodeData">The data of the new node.</param>
		/// <returns>The created node.</returns>
		public virtual IVfsDirectoryNode CreateDirectoryNode(string name, IVfsDirectoryNode parent, VfsNodeData nodeData)
		{
			ThrowIfDisposed();
			return this.Base.CreateDirectoryNode(name, parent, nodeData);
		}

		/// <summary>
		/// Releases all resources used by this instance.
		/// </summary>
		public void Dispose()
		{
			// A repeated Dispose call returns here, so the wrapped provider is disposed at most
			// once through this path.
			if (disposed)
			{
				return;
			}

			// Dispose(true) runs while the flag is still false, so a derived override can still
			// use members guarded by ThrowIfDisposed during cleanup. If it throws, the flag stays
			// false and a later Dispose call tries again.
			Dispose(true);
			GC.SuppressFinalize(this);
			// The flag is set last. From here on every guarded member throws
			// ObjectDisposedException.
			this.disposed = true;
		}

		/// <summary>
		/// Returns wrapped provider if it implements <see cref="IVfsDiagnostics"/>.
		/// </summary>
		public IVfsDiagnostics Diagnostics
		{
			get
			{
				ThrowIfDisposed();

				// Returns null when the wrapped provider does not implement IVfsDiagnostics. The
				// decorator's own IVfsDiagnostics implementation is not used here.
				IVfsDiagnostics diagnostics = this.vfsProvider as IVfsDiagnostics;
				return diagnostics;
			}
		}

		/// <summary>
		/// Changes the wrapped instance of <c>VirtualFileSystemProvider</c>.
		/// </summary>
		/// <param name="base">The new wrapped vfs provider.</param>
		public virtual void SetDecoratorOfDelegations(IVirtualFileSystemProvider @base)
		{
			// This forwards the new decorator to the wrapped provider. It does not replace the
			// readonly wrapped provider field of this instance.
			ThrowIfDisposed();
			IVfsDecoratable vp = this.vfsProvider as IVfsDecoratable;
			if (vp != null)
			{
				vp.SetDecoratorOfDelegations(@base);
			}
		}

		/// <summary>
		/// This is an explicit implementation, so the parameterless StartBatch is reachable only
		/// through an IVirtualFileSystemProviderEx reference. When no provider supports batching,
		/// the call does nothing.
		/// </summary>
		void IVirtualFileSystemProviderEx.StartBatch()
		{
			ThrowIfDisposed();
			IVirtualFileSystemProviderEx provider = GetFirstImplementingProvider();
			if (provider != null)
			{
				provider.StartBatch();
			}
		}

		/// <summary>
		/// Starts the batch - hint provider that the operation to come are batched and provider can e.g. accumulate all batch operations before sending it to the server.
		/// </summary>
		/// <param name="openedFiles">The opened files of the batch.</param>
		public virtual void StartBatch(IVfsOpenedFilesLock openedFiles)
		{
			// When the wrapped provider does not support batching, the batch start is silently
			// skipped rather than reported as an error.
			ThrowIfDisposed();
			IVirtualFileSystemProviderEx provider = GetFirstImplementingProvider();
			if (provider != null)
			{
				provider.StartBatch(openedFiles);
			}
		}

		/// <summary>
		/// Ends the batch.
		/// </summary>
		/// <param name="openedFiles">The opened files of the batch.</param>
		public virtual void EndBatch(IVfsOpenedFilesLock openedFiles)
		{
			// This matches StartBatch: with no batching provider, ending a batch is a no-op.
			ThrowIfDisposed();
			IVirtualFileSystemProviderEx provider = GetFirstImplementingProvider();
			if (provider != null)
			{
				provider.EndBatch(openedFiles);
			}
		}

		/// <summary>
		/// Gets the collection of opened files.
		/// </summary>
		/// <returns>Opened files lock.</returns>
		public IVfsOpenedFilesLock BatchOpenedFiles()
		{
			ThrowIfDisposed();
			IVirtualFileSystemProviderEx provider = GetFirstImplementingProvider();
			// Callers must handle null here. Null means the wrapped provider keeps no batch state,
			// not that the batch holds no files.
			if (provider == null)
			{
				return null;
			}

			return provider.BatchOpenedFiles();
		}

		/// <summary>
		/// Performs given function through delegations chain.
		/// </summary>
		/// <param name="func">Function to perform.</param>
		public void PerformNodeUsageFunc(Func<IVfsOpenedFilesLock, IVfsOpenedFilesLock> func)
		{
			// Takes the same path as the other batch members: disposed check first, then a lookup
			// of the directly wrapped provider only.
			ThrowIfDisposed();
			IVirtualFileSystemProviderEx provider = GetFirstImplementingProvider();
			// When the wrapped provider does not support batching, func is never invoked.
			if (provider != null)
			{
				provider.PerformNodeUsageFunc(func);
			}
		}

		/// <summary>
		/// Returns list of currently used nodes.
		/// </summary>
		/// <returns>List of nodes, that are used in current batch.</returns>
		public virtual VfsNodeReferences GetUsedNodesReferences()
		{
			// The disposed check runs before the batching support check, so a disposed decorator
			// throws even when batching is unsupported.
			ThrowIfDisposed();
			IVirtualFileSystemProviderEx provider = GetFirstImplementingProvider();
			// Unlike BatchOpenedFiles, this returns a new empty VfsNodeReferences instead of null
			// when batching is unsupported, so callers can enumerate the result without a null
			// check.
			if (provider == null)
			{
				return new VfsNodeReferences();
			}

			return provider.GetUsedNodesReferences();
		}

		/// <summary>
		/// Called when the class is being disposed.
		/// </summary>
		/// <param name="managedResources">If set to <c>true</c> [managed resources].</param>
		protected virtual void Dispose(bool managedResources)
		{
			// Disposing the decorator also disposes the wrapped provider, so the decorator owns
			// it. The cast throws InvalidCastException if the wrapped provider does not implement
			// IDisposable.
			if (managedResources)
			{
				((IDisposable)this.vfsProvider).Dispose();
			}
		}

		/// <summary>
		/// Throws <c>ObjectDisposedException</c> if the instance is disposed.
		/// </summary>
		protected void ThrowIfDisposed()
		{
			if (this.disposed == true)
			{
				// GetType() yields the runtime type, so the exception names the concrete derived
				// decorator, not this base class.
				throw new ObjectDisposedException(GetType().FullName);
			}
		}

		/// <summary>
		/// Only the directly wrapped provider is checked. It is not searched further down a chain
		/// of providers. Returns null when the wrapped provider does not implement
		/// IVirtualFileSystemProviderEx.
		/// </summary>
		IVirtualFileSystemProviderEx GetFirstImplementingProvider()
		{
			IVirtualFileSystemProviderEx vp = this.vfsProvider as IVirtualFileSystemProviderEx;

			return vp;
		}
	}
}
