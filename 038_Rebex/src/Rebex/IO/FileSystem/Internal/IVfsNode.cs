/*
 * Contract for one node in a virtual file system tree: its name, path and type, its size,
 * attributes and times, its parent and children, and operations that create, delete, rename, move,
 * copy or change it. The link, factory and resolver interfaces alongside all build on this type.
 */
using System;
using System.Collections.Generic;
using ExtendedProperties = przdo.VirtualExtendedProperties;

namespace Rebex.IO.FileSystem.Internal
{
	internal interface IVfsNode : IEnumerable<IVfsNode>
	{
		ISimpleVfsProvider FileSystemProvider { get; }

		string Protocol { get; }

		string Name { get; }

		string Extension { get; }

		VfsPath Path { get; }

		NodeType NodeType { get; }

		IVfsNode ParentNode { get; }

		bool IsDirectory { get; }

		bool IsRootDirectory { get; }

		bool IsFile { get; }

		bool IsLink { get; }

		long Length { get; }

		NodeAttributes Attributes { get; }

		NodeTimeInfo NodeTimeInfo { get; }

		bool IsDeleted { get; }

		/// <summary>
		/// The only settable property here; typed as object so any value can be attached to a node.
		/// </summary>
		object Context { get; set; }

		ExtendedProperties ExtendedProperties { get; }

		IEnumerable<IVfsNode> GetChildren();

		/// <summary>
		/// Overload that takes a NodeType to select children by type.
		/// </summary>
		IEnumerable<IVfsNode> GetChildren(NodeType requiredType);

		NodeContent GetContent(NodeContentParameters contentParameters);

		/// <summary>
		/// Every mutating operation from here down returns an IVfsNode rather than void, so a
		/// caller gets a node back from each change.
		/// </summary>
		IVfsNode Create();

		IVfsNode Delete();

		IVfsNode Rename(string newName);

		IVfsNode MoveTo(IVfsNode newParentNode);

		IVfsNode CopyTo(IVfsNode targetNode);

		IVfsNode SetContent(NodeContent content);

		IVfsNode SetAttributes(NodeAttributes attributes);

		IVfsNode SetNodeTimeInfo(NodeTimeInfo newTimeInfo);

		bool Exists();

		IVfsNode ChangeParent(IVfsDirectory newParent);

		/// <summary>
		/// The callback takes a node and returns a bool; the method's own bool result is separate
		/// from the callback's.
		/// </summary>
		bool VisitNode(Func<IVfsNode, bool> node);
	}
}
