using System;
using System.IO;
using System.Collections.Generic;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Defines a Virtual File System Provider interface that is implemented by Virtual File System providers.
	/// </summary>
	internal interface ISimpleVfsProvider :
			IExtendedPropertyAccessor,
			IVfsNodeFactory,
			IDisposable, 
			IVfsNodeResolver
	{
		/// <summary>
		/// Gets the protocol name.
		/// </summary>
		/// <value>An existing protocol name.</value>
		string Protocol { get; }

		/// <summary>
		/// Gets a collection of implemented functionalities.
		/// </summary>
		/// <value>A collection of implemented functionalities.</value>
		VfsProviderCapabilities Capabilities { get; }

		/// <summary>
		/// Gets the provider context.
		/// </summary>
		/// <value>The provider context.</value>
		object Context { get; set; }

		/// <summary>
		/// Creates a new parent-child relationship.
		/// </summary>
		/// <param name="parentNode">A parent node.</param>
		/// <param name="childNode">A child node.</param>
		/// <returns>A new instance of <see cref="IVfsNode"/> referring to the specified <paramref name="childNode"/>.</returns>
		/// <remarks>
        /// <para><paramref name="parentNode"/> can be any type of node.</para>
		/// <para><paramref name="childNode"/> must be of <see cref="NodeType.File"/> or <see cref="NodeType.Directory"/> type.</para>
		/// </remarks>
		IVfsNode Create(IVfsNode parentNode, IVfsNode childNode);

		/// <summary>
		/// Creates a new parent-child relationship.
		/// </summary>
		/// <param name="parentPath">A parent node path.</param>
		/// <param name="childNode">A child node.</param>
		/// <returns>A new instance of <see cref="IVfsNode"/> referring to the specified <paramref name="childNode"/>.</returns>
		/// <remarks>
        /// <para><paramref name="parentPath"/> may be any parent path.</para>
		/// <para><paramref name="childNode"/> must be of <see cref="NodeType.File"/> or <see cref="NodeType.Directory"/> type.</para>
		/// </remarks>
		IVfsNode Create(VfsPath parentPath, IVfsNode childNode);

		/// <summary>
		/// Changes the node's name.
		/// </summary>
		/// <param name="node">A node.</param>
		/// <param name="newName">A new name.</param>
		/// <returns>An existing or a new instance of <see cref="IVfsNode"/> referring to the specified <paramref name="node"/>.</returns>
		/// <exception cref="InvalidPathCharsException"><paramref name="newName"/> contains an invalid char. See <see cref="InvalidPathCharsException.InvalidNameChars"/>.</exception>
		/// <exception cref="NodeNotFoundException"><paramref name="node"/> was not found.</exception>
		/// <exception cref="NodeAlreadyExistsException"><paramref name="newName"/> already exists in the <paramref name="node"/>'s parent node.</exception>
		IVfsNode Rename(IVfsNode node, string newName);

		/// <summary>
		/// Changes the node's name.
		/// </summary>
		/// <param name="originalPath">A path of node that should be renamed.</param>
		/// <param name="newName">A new name.</param>
		/// <returns>A new instance of <see cref="IVfsNode"/> referring to the node defined by the <paramref name="originalPath"/>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="originalPath"/> is <c>null</c>.</exception>
		/// <exception cref="InvalidPathCharsException"><paramref name="newName"/> contains an invalid char. See <see cref="InvalidPathCharsException.InvalidNameChars"/>.</exception>
		/// <exception cref="NodeNotFoundException">Node defined by <paramref name="originalPath"/> was not found.</exception>
		/// <exception cref="NodeAlreadyExistsException"><paramref name="newName"/> already exists in the parent node.</exception>
		/// <remarks>
		/// 	<para>This function allows renaming files and directories only. It cannot rename roots.</para>
		/// </remarks>
		IVfsNode Rename(VfsPath originalPath, string newName);

		/// <summary>
		/// Creates a copy of the specified node.
		/// </summary>
		/// <param name="sourceFile">A source file.</param>
		/// <param name="targetNode">A target Node.</param>
		/// <returns>A new instance of <see cref="IVfsNode"/> referring to the copy of the <paramref name="sourceFile"/>.</returns>
		/// <exception cref="NodeNotFoundException">Source node or target node was not found.</exception>
		/// <exception cref="NodeTypeNotSupportedException">Source node type is not supported to be copied.</exception>
		/// <exception cref="NodeAlreadyExistsException"><paramref name="targetNode"/> already exists.</exception>
		/// <exception cref="InvalidPathCharsException"><paramref name="targetNode"/> contain an invalid char. See <see cref="InvalidPathCharsException.InvalidNameChars"/>.</exception>
		/// <exception cref="OperationNotSupportedException">Implementing class does not support copying operation.</exception>
		/// <exception cref="ArgumentException"><paramref name="targetNode"/> does not represent a directory.</exception>
		IVfsNode Copy(IVfsNode sourceFile, IVfsNode targetNode);

		/// <summary>
		/// Copies the source file to a new location.
		/// </summary>
		/// <param name="sourceFile">A source file.</param>
		/// <param name="targetPath">A target file path.</param>
		/// <returns>A new instance of <see cref="IVfsNode"/> referring to the copy of the <paramref name="sourceFile"/>.</returns>
		IVfsNode Copy(IVfsNode sourceFile, VfsPath targetPath);

		/// <summary>
		/// Copies the source file to a new location.
		/// </summary>
		/// <param name="sourceFile">A source file.</param>
		/// <param name="targetNode">A target location.</param>
		IVfsNode Copy(VfsPath sourceFile, IVfsNode targetNode);

		/// <summary>
		/// Moves the specified node to a new parent node.
		/// </summary>
		/// <param name="nodeToMove">A node to move.</param>
		/// <param name="newParentNode">A node representing a new parent node.</param>
		/// <returns>A new instance of <see cref="IVfsNode"/> representing the moved node.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="nodeToMove"/> or <paramref name="newParentNode"/> is <c>null</c>.</exception>
		/// <exception cref="NodeNotFoundException">One or more nodes was not found.</exception>
		/// <exception cref="NodeTypeNotSupportedException"><paramref name="newParentNode"/> is of non-supported type.</exception>
		/// <exception cref="InvalidPathCharsException"><paramref name="nodeToMove"/> contains an invalid char. See <see cref="InvalidPathCharsException.InvalidNameChars"/>.</exception>
		/// <exception cref="NodeAlreadyExistsException"><paramref name="nodeToMove"/> already exists in a new parent node.</exception>
		IVfsNode Move(IVfsNode nodeToMove, IVfsNode newParentNode);

		/// <summary>
		/// Moves the specified node to a new parent node.
		/// </summary>
		/// <param name="nodeToMove">A node path that should be moved.</param>
		/// <param name="targetNodePath">A path to the new parent node.</param>
		/// <returns>A new instance of <see cref="IVfsNode"/> representing the moved node.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="nodeToMove"/> or <paramref name="targetNodePath"/> is <c>null</c>.</exception>
		/// <exception cref="NodeNotFoundException">One or more nodes was not found.</exception>
		/// <exception cref="NodeTypeNotSupportedException"><paramref name="targetNodePath"/> is of non-supported type.</exception>
		/// <exception cref="InvalidPathCharsException"><paramref name="nodeToMove"/> contains an invalid char. See <see cref="InvalidPathCharsException.InvalidNameChars"/>.</exception>
		/// <exception cref="NodeAlreadyExistsException"><paramref name="nodeToMove"/> already exists in a new parent node.</exception>
		IVfsNode Move(VfsPath nodeToMove, VfsPath targetNodePath);

		/// <summary>
		/// Moves the specified node to a new parent node.
		/// </summary>
		/// <param name="nodeToMove">A node path that should be moved.</param>
		/// <param name="newParentNode">A node representing a new parent node.</param>
		/// <returns>A new instance of <see cref="IVfsNode"/> representing the moved node.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="nodeToMove"/> or <paramref name="newParentNode"/> is <c>null</c>.</exception>
		/// <exception cref="NodeNotFoundException">One or more nodes was not found.</exception>
		/// <exception cref="NodeTypeNotSupportedException"><paramref name="newParentNode"/> is of non-supported type.</exception>
		/// <exception cref="InvalidPathCharsException"><paramref name="nodeToMove"/> contains an invalid char. See <see cref="InvalidPathCharsException.InvalidNameChars"/>.</exception>
		/// <exception cref="NodeAlreadyExistsException"><paramref name="nodeToMove"/> already exists in a new parent node.</exception>
		IVfsNode Move(VfsPath nodeToMove, IVfsNode newParentNode);

		/// <summary>
		/// Moves the specified node to a new parent node.
		/// </summary>
		/// <param name="nodeToMove">A node that should be moved.</param>
		/// <param name="newParentNodePath">A path to a parent node.</param>
		/// <returns>A new instance of <see cref="IVfsNode"/> representing the moved node.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="nodeToMove"/> or <paramref name="newParentNodePath"/> is <c>null</c>.</exception>
		/// <exception cref="NodeNotFoundException">One or more nodes was not found.</exception>
		/// <exception cref="NodeTypeNotSupportedException"><paramref name="nodeToMove"/> is of type <see cref="NodeType.Root"/>.</exception>
		/// <exception cref="InvalidPathCharsException"><paramref name="nodeToMove"/> contains an invalid char. See <see cref="InvalidPathCharsException.InvalidNameChars"/>.</exception>
		/// <exception cref="NodeAlreadyExistsException"><paramref name="nodeToMove"/> already exists in a new parent node.</exception>
		IVfsNode Move(IVfsNode nodeToMove, VfsPath newParentNodePath);

		/// <summary>
		/// Deletes the specified node.
		/// </summary>
		/// <param name="nodeToDelete">A node that has to be deleted.</param>
		/// <returns>An existing or a new instance of <see cref="IVfsNode"/> referring to the node defined by the <paramref name="nodeToDelete"/>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="nodeToDelete"/> is <c>null</c>.</exception>
		/// <exception cref="NodeNotFoundException">The node was not found.</exception>
		/// <exception cref="IOException">The parent node is non-existent.</exception>
		IVfsNode Delete(IVfsNode nodeToDelete);

		/// <summary>
		/// Deletes the node specified by the path.
		/// </summary>
		/// <param name="path">A node path to a file or a directory.</param>
		/// <returns>A new instance of <see cref="IVfsNode"/> referring to the deleted node.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is <c>null</c>.</exception>
		/// <exception cref="NodeNotFoundException">The node was not found.</exception>
		/// <exception cref="IOException">The parent node is non-existent.</exception>
		/// <remarks>
		/// <para>This function allows deleting files and directories only. It does not allow removing roots.</para>
		/// </remarks>
		IVfsNode Delete(VfsPath path);

		/// <summary>
		/// Gets a content (a value of <see cref="NodeAttributesFlag.ContentAttribute"/>) for the specified node.
		/// </summary>
		/// <param name="nodePath">A node path which content is to be get.</param>
		/// <param name="contentParameters">A custom parameters for a requested content.</param>
		/// <returns>A node content according to providers implementation.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="nodePath"/> is <c>null</c>.</exception>
		/// <exception cref="NodeNotFoundException">A node referenced by <paramref name="nodePath"/> was not found.</exception>
		/// <remarks>
		/// 	<para>This function may throw an exception right after the call or even when <see cref="NodeContent.GetNextDataPart()"/> is called.</para>
		/// </remarks>
		NodeContent GetContent(VfsPath nodePath, NodeContentParameters contentParameters);

		/// <summary>
		/// Gets a content (a value of <see cref="NodeAttributesFlag.ContentAttribute"/>) for the specified node.
		/// </summary>
		/// <param name="node">A node which content is to be get.</param>
		/// <param name="contentParameters">A custom parameters for a requested content.</param>
		/// <returns>A member of <see cref="NodeContent"/>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="node"/> is <c>null</c>.</exception>
		/// <exception cref="NodeNotFoundException">The <paramref name="node"/> was not found.</exception>
		/// <remarks>
		/// 	<para>This function may throw an exception right after the call or even when <see cref="NodeContent.GetNextDataPart()"/> is called.</para>
		/// </remarks>
		NodeContent GetContent(IVfsNode node, NodeContentParameters contentParameters);

		/// <summary>
		/// Changes a content (a value of <see cref="NodeAttributesFlag.ContentAttribute"/>) for the specified node.
		/// </summary>
		/// <param name="nodePath">A node which content is to be changed.</param>
		/// <param name="newContent">A new content for the node.</param>
		/// <returns>A reference <see cref="IVfsNode"/> to the changed node.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="nodePath"/> is <c>null</c>.</exception>
		/// <exception cref="NodeNotFoundException">A node referenced by <paramref name="nodePath"/> was not found.</exception>
		/// <exception cref="NodeAlreadyExistsException">A file referenced by <paramref name="nodePath"/> already exists while <see cref="NodeContent.CreateFileExclusive"/> was <c>true</c>.</exception>
		/// <exception cref="OperationNotSupportedException"><paramref name="nodePath"/> does not refer to a file node.</exception>
		IVfsNode SetContent(VfsPath nodePath, NodeContent newContent);
		/// <summary>
		/// Changes the content (a value of <see cref="NodeAttributesFlag.ContentAttribute"/>) of the specified node.
		/// </summary>
		/// <param name="node">A node which content is to be be changed.</param>
		/// <param name="newContent">A new content for the node.</param>
		/// <returns>A reference <see cref="IVfsNode"/> to the changed node.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="node"/> is <c>null</c>.</exception>
		/// <exception cref="NodeNotFoundException">A node referenced by <paramref name="node"/> was not found.</exception>
		/// <exception cref="NodeAlreadyExistsException">A file referenced by <paramref name="node"/> already exists while <see cref="NodeContent.CreateFileExclusive"/> was <c>true</c>.</exception>
		/// <exception cref="OperationNotSupportedException"><paramref name="node"/> does not refer to a file node.</exception>
		IVfsNode SetContent(IVfsNode node, NodeContent newContent);

		/// <summary>
		/// Changes the attributes (a value of <see cref="NodeAttributesFlag.FileAttribute"/>) of the specified node.
		/// </summary>
		/// <param name="node">A node whose attributes should be changed.</param>
		/// <param name="nodeAttributes">Attributes that should be set for the node.</param>
		/// <returns>An instance of <see cref="IVfsNode"/> referring to the changed <paramref name="node"/>.</returns>
		/// <remarks>
		/// If the implementing provider does not support an attribute that has the <see cref="NodeAttributesFlag"/> flag set in the <see cref="NodeAttributes.Flags"/> property this function will raise an exception.
		/// </remarks>
		/// <exception cref="NodeNotFoundException">Node representing by by the <paramref name="node"/> can not be found.</exception>
		IVfsNode SetNodeAttributes(IVfsNode node, NodeAttributes nodeAttributes);

		/// <summary>
		/// Changes the attributes (a value of <see cref="NodeAttributesFlag.FileAttribute"/>) of the specified node.
		/// </summary>
		/// <param name="nodePath">A path to a node whose attributes should be changed.</param>
		/// <param name="attributes">Attributes that should be set for the node.</param>
		/// <returns>An instance of <see cref="IVfsNode"/> referring to the changed node defined by the <paramref name="nodePath"/>.</returns>
		/// <exception cref="NodeNotFoundException">Node representing by the <paramref name="nodePath"/> can not be found.</exception>
		IVfsNode SetNodeAttributes(VfsPath nodePath, NodeAttributes attributes);

		/// <summary>
		/// Gets the length (a value of <see cref="NodeAttributesFlag.LengthInformation"/>) of the specified node.
		/// </summary>
		/// <param name="node">A node that whose length is to be retrieved.</param>
		/// <returns>File size in bytes.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="node"/> is <c>null</c>.</exception>
		/// <exception cref="NodeNotFoundException">The node was not found.</exception>
		long GetNodeLength(IVfsNode node);

		/// <summary>
		/// Gets the length (a value of <see cref="NodeAttributesFlag.LengthInformation"/>) of the specified node.
		/// </summary>
		/// <param name="nodePath">A node path which length is to be retrieved.</param>
		/// <returns>File size in bytes.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="nodePath"/> is <c>null</c>.</exception>
		/// <exception cref="NodeNotFoundException">A node referenced by <paramref name="nodePath"/> was not found.</exception>
		long GetNodeLength(VfsPath nodePath);

		/// <summary>
		/// Gets an attributes (a value of <see cref="NodeAttributesFlag.FileAttribute"/>) for the specified node.
		/// </summary>
		/// <param name="node">An existing node.</param>
		/// <returns>File attributes of a node.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="node"/> is <c>null</c>.</exception>
		/// <exception cref="NodeNotFoundException">A node referenced by <paramref name="node"/> was not found.</exception>
		NodeAttributes GetNodeAttributes(IVfsNode node);

		/// <summary>
		/// Gets an attributes (a value of <see cref="NodeAttributesFlag.FileAttribute"/>) for the specified node.
		/// </summary>
		/// <param name="nodePath">A path to an existing node.</param>
		/// <returns>File attributes of a node referenced by <paramref name="nodePath"/>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="nodePath"/> is <c>null</c>.</exception>
		/// <exception cref="NodeNotFoundException">A node referenced by <paramref name="nodePath"/> was not found.</exception>
		NodeAttributes GetNodeAttributes(VfsPath nodePath);

		/// <summary>
		/// Gets an info about file changes (a value of <see cref="NodeAttributesFlag.TimeInformation"/>) made to the node.
		/// </summary>
		/// <param name="node">A node which file time changes are to be retrieved.</param>
		/// <returns>File time information/changes.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="node"/> is <c>null</c>.</exception>
		/// <exception cref="NodeNotFoundException">The <paramref name="node"/> was not found.</exception>
		NodeTimeInfo GetNodeTimeInfo(IVfsNode node);

		/// <summary>
		/// Gets an info about file changes (a value of <see cref="NodeAttributesFlag.TimeInformation"/>) made to the node.
		/// </summary>
		/// <param name="nodePath">A path to an existing node which file time changes are to be retrieved.</param>
		/// <returns>File time information/changes.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="nodePath"/> is <c>null</c>.</exception>
		/// <exception cref="NodeNotFoundException">The node was not found.</exception>
		NodeTimeInfo GetNodeTimeInfo(VfsPath nodePath);

		/// <summary>
		/// Changes an info about file changes (a value of <see cref="NodeAttributesFlag.TimeInformation"/>) made to the node.
		/// </summary>
		/// <param name="node">A node which file time changes are to be changed.</param>
		/// <param name="newTimeInfo">New time changes for the node.</param>
		/// <exception cref="ArgumentNullException"><paramref name="node"/> is <c>null</c>.</exception>
		/// <exception cref="NodeNotFoundException">The <paramref name="node"/> was not found.</exception>
		IVfsNode SetNodeTimeInfo(IVfsNode node, NodeTimeInfo newTimeInfo);

		/// <summary>
		/// Sets time changes (a value of <see cref="NodeAttributesFlag.TimeInformation"/>) made to the node.
		/// </summary>
		/// <param name="nodePath">A path to an existing node which file time changes are to be changed.</param>
		/// <param name="newTimeInfo">New time changes for the node.</param>
		/// <exception cref="ArgumentNullException"><paramref name="nodePath"/> is <c>null</c>.</exception>
		/// <exception cref="NodeNotFoundException">The node was not found.</exception>
		IVfsNode SetNodeTimeInfo(VfsPath nodePath, NodeTimeInfo newTimeInfo);

		/// <summary>
		/// Gets an enumerable collection of child nodes.
		/// </summary>
		/// <param name="parentNode">An existing parent node.</param>
		/// <param name="nodeType">An expected node type. More nodes can be fetched than the expected node type.</param>
		/// <returns>An enumerable collection of child <see cref="IVfsNode"/> nodes.</returns>
		/// <typeparam name="TNode">Expected node type of nodes returned in an enumerable collection. More nodes can be returned than the expected type.</typeparam>
		IEnumerable<TNode> GetChildrenForNode<TNode>(IVfsNode parentNode, NodeType nodeType = NodeType.All) 
			where TNode : class, IVfsNode;

		/// <summary>
		/// Gets an enumerable collection of child nodes.
		/// </summary>
		/// <param name="parentNodePath">A path to an existing parent node.</param>
		/// <param name="nodeType">An expected node type. More nodes can be fetched than the expected node type.</param>
		/// <returns>An enumerable collection of child <see cref="IVfsNode"/> nodes.</returns>
		/// <typeparam name="TNode">Expected node type of nodes returned in an enumerable collection. More nodes can be returned than the expected type.</typeparam>
		IEnumerable<TNode> GetChildrenForNode<TNode>(VfsPath parentNodePath, NodeType nodeType = NodeType.All) 
			where TNode : class, IVfsNode;

		/// <summary>
		/// Gets an instance of <see cref="VfsPath"/> from the node.
		/// </summary>
		/// <param name="node">A node that contains a path.</param>
		/// <returns>An instance of <see cref="VfsPath"/>.</returns>
		VfsPath NodeToPath(IVfsNode node);
	}
}
