/*
 * Defines a virtual file-system model. INode describes one file or directory and the operations on
 * it, and IDirectoryNode adds entry access and reader and writer enumerators. INodeFactory builds
 * nodes from definitions, INodeLookup resolves paths to nodes, and IFileSystemProvider combines
 * these with operations that take either a node or a NodePath.
 */
using System;
using System.Collections.Generic;

namespace Rebex
{
	internal interface INodeFactory
	{
		IDirectoryNode CreateDirectory(string name, NodeDefinition definition, NodeContext context);
		IFileNode CreateFile(string name, NodeDefinition definition, NodeContext context);
		NodeDefinition CreateDefinition(string name, NodeDefinition definition, NodeContext context);
	}

	/// <summary>
	/// Deriving from IEnumerable&lt;INode&gt; lets a node be iterated directly with foreach. Each
	/// changing operation returns an INode, so calls can be chained or the result kept.
	/// </summary>
	internal interface INode : IEnumerable<INode>
	{
		IFileSystemProvider FileSystem { get; }
		string Name { get; }
		string DisplayName { get; }
		string FullName { get; }
		NodePath Path { get; }
		NodeType NodeType { get; }
		INode Parent { get; }
		bool IsFile { get; }
		bool IsDirectory { get; }
		bool IsRootDirectory { get; }
		bool Exists { get; }
		long Length { get; }
		NodeTimes TimeInfo { get; }
		NodeAttributes Attributes { get; }
		bool IsVirtual { get; }
		object Tag { get; set; }
		NodeContext Context { get; }
		IEnumerable<INode> GetChildren();
		IEnumerable<INode> GetChildren(NodeType type);
		NodeContent GetContent(NodeContentAccess access);
		INode Delete();
		INode Refresh();
		INode Rename(string newName);
		INode MoveTo(INode target);
		INode CopyTo(INode target);
		INode SetContent(NodeContent content);
		INode SetTimes(NodeTimes times);
		INode SetAttributes(NodeAttributes attributes);
		bool CheckExists();
		INode Update(NodeDefinition definition);
		bool Matches(Func<INode, bool> predicate);
	}

	internal interface IDirectoryNode : INode
	{
		INode Entry { get; }
		INode GetEntry();
		NodeEnumerator OpenReader();
		NodeEnumerator OpenWriter();
	}

	internal interface INodeLookup
	{
		IEnumerable<INode> GetNodes(IEnumerable<NodePath> paths);
		/// <summary>
		/// The generic overloads restrict results to reference types implementing INode, so callers
		/// get typed nodes without casting themselves.
		/// </summary>
		IEnumerable<TNode> GetNodes<TNode>(IEnumerable<NodePath> paths) where TNode : class, INode;
		INode GetNode(NodePath path);
		TNode GetNode<TNode>(NodePath path) where TNode : class, INode;
		bool Exists(NodePath path);
		bool Exists(INode node);
		NodeDefinition GetRootDefinition();
	}

	/// <summary>
	/// Most operations come in an INode form and a NodePath form. Copy has all four combinations,
	/// while Move has three: there is no overload taking two paths.
	/// </summary>
	internal interface IFileSystemProvider : IFileSystemInfo, INodeFactory, IDisposable, INodeLookup
	{
		string Name { get; }
		FileSystemOptions Options { get; }
		/// <summary>
		/// Tag, here and on INode, is a settable slot of type object for caller-supplied data.
		/// </summary>
		object Tag { get; set; }
		INode Create(INode parent, INode child);
		INode Create(NodePath parent, INode child);
		INode Rename(INode node, string newName);
		INode Rename(NodePath path, string newName);
		INode Move(INode source, INode target);
		INode Move(INode source, NodePath target);
		INode Move(NodePath source, INode target);
		INode Copy(INode source, INode target);
		INode Copy(NodePath source, NodePath target);
		INode Copy(NodePath source, INode target);
		INode Copy(INode source, NodePath target);
		INode Delete(INode node);
		INode Delete(NodePath path);
		NodeContent GetContent(NodePath path, NodeContentAccess access);
		NodeContent GetContent(INode node, NodeContentAccess access);
		INode SetContent(NodePath path, NodeContent content);
		INode SetContent(INode node, NodeContent content);
		INode SetTimes(INode node, NodeTimes times);
		INode SetTimes(NodePath path, NodeTimes times);
		long GetLength(INode node);
		long GetLength(NodePath path);
		NodeTimes GetTimes(INode node);
		NodeTimes GetTimes(NodePath path);
		NodeAttributes GetAttributes(INode node);
		NodeAttributes GetAttributes(NodePath path);
		INode SetAttributes(INode node, NodeAttributes attributes);
		INode SetAttributes(NodePath path, NodeAttributes attributes);
		/// <summary>
		/// The NodeType.Any default is compiled into each call site, so changing it affects callers
		/// only when they are recompiled.
		/// </summary>
		IEnumerable<TNode> GetChildren<TNode>(INode parent, NodeType type = NodeType.Any) where TNode : class, INode;
		IEnumerable<TNode> GetChildren<TNode>(NodePath parent, NodeType type = NodeType.Any) where TNode : class, INode;
		NodePath GetPath(INode node);
	}
}
