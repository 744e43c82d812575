/*
 * Read and write view of a file system node: identity (Name, Path, FullPath), type and state
 * flags, size, attributes, times and metadata, plus Parent and children. Because it is an
 * IEnumerable<IFileSystemNode>, a node can be iterated directly as well as through GetChildren.
 * Refresh, Delete, Rename, CopyTo, MoveTo, SetContent, SetAttributes, SetTimeInfo and Apply each
 * return an IFileSystemNode rather than void.
 */
using System.Collections.Generic;
using Rebex.IO.FileSystem;

// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface IFileSystemNode : IEnumerable<IFileSystemNode>
	{
		ugqlh FileSystem { get; }

		string Name { get; }

		string Path { get; }
		string FullPath { get; }

		hxxvb Context { get; }

		NodeType NodeType { get; }

		IFileSystemNode Parent { get; }

		bool IsFile { get; }
		bool IsDirectory { get; }
		bool Exists { get; }
		bool IsRoot { get; }

		long Length { get; }

		NodeAttributes Attributes { get; }
		NodeTimeInfo TimeInfo { get; }
		bool IsReadOnly { get; }

		/// <summary>
		/// Tag is the only settable property, a free object slot.
		/// </summary>
		object Tag { get; set; }

		cvttn Metadata { get; }

		IEnumerable<IFileSystemNode> GetChildren();

		IEnumerable<IFileSystemNode> GetChildren(NodeType nodeType);

		NodeContent GetContent(NodeContentParameters parameters);

		IFileSystemNode Refresh();

		IFileSystemNode Delete();
		IFileSystemNode Rename(string newName);

		IFileSystemNode CopyTo(IFileSystemNode target);
		IFileSystemNode MoveTo(IFileSystemNode target);

		IFileSystemNode SetContent(NodeContent content);

		IFileSystemNode SetAttributes(NodeAttributes attributes);
		IFileSystemNode SetTimeInfo(NodeTimeInfo timeInfo);

		bool IsValid();

		IFileSystemNode Apply(zlfwc change);
		bool Matches(System.Func<IFileSystemNode, bool> predicate);
	}
}
