using Rebex.IO.FileSystem;
using System;
using System.Collections.Generic;
using System.Linq;
using SequenceHelper = Rebex.Utils.LinqExtensions;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Read/write file system provider that forwards every operation to the nodes of an underlying file system.
	/// </summary>
	internal class FspProviderDecorator : ReadWriteFileSystemProvider
	{
		/// <summary>
		/// Gets the sources of file system entries.
		/// </summary>
		/// <returns>The sources.</returns>
		internal override IEnumerable<IReadOnlyStructuralProvider> GetSources()
		{
			// The real file system is added after the base sources, so it comes last in the
			// returned sequence.
			return SequenceHelper.Append<IReadOnlyStructuralProvider>(base.GetSources(), RealFileSystem);
		}

		private FileSystemDataSource RealFileSystem
		{
			get
			{
				return _realFileSystem.Value;
			}
		}

		/// <summary>
		/// Lazy keeps creation of the real file system deferred until first access through
		/// RealFileSystem.
		/// </summary>
		private readonly System.Lazy<FileSystemDataSource> _realFileSystem;

		/// <summary>
		/// Initializes a new instance of the FspProviderDecorator class.
		/// </summary>
		/// <param name="usedRFileSystem">The used file system provider.</param>
		public FspProviderDecorator(System.Lazy<FileSystemDataSource> usedRFileSystem)
			: base()
		{
			if (usedRFileSystem == null)
			{
				throw new ArgumentNullException("usedRFileSystem");
			}

			_realFileSystem = usedRFileSystem;

			// Reading RootPath forces the lazy value to be created here, so construction fails
			// early if the real file system cannot be built.
			var unused = RealFileSystem.RootPath;
			// The real file system gets a back reference to this decorator; it is set after the
			// value is forced above.
			RealFileSystem.ProviderDecorator = this;
		}

		/// <summary>
		/// Gets the attributes of file system node.
		/// </summary>
		/// <param name="node">Node used to get data.</param>
		/// <returns>The attributes</returns>
		protected override NodeAttributes GetAttributes(NodeBase node)
		{
			return node.Attributes;
		}

		/// <summary>
		/// Gets the time info of file system node.
		/// </summary>
		/// <param name="node">Node used to get data.</param>
		/// <returns> The time info</returns>
		protected override NodeTimeInfo GetTimeInfo(NodeBase node)
		{
			return node.TimeInfo;
		}

		/// <summary>
		/// Gets a child node extracting from data source.
		/// </summary>
		/// <param name="name">Name of extracted child</param>
		/// <param name="parent"> Parent of all targeted childs</param>
		/// <returns>Single child</returns>
		protected override NodeBase GetChild(string name, DirectoryNode parent)
		{
			// SingleOrDefault throws if more than one child has the same name and returns null
			// when none matches; the comparison is ordinal and case sensitive.
			return parent.GetChildren().SingleOrDefault(p => p.Name == name);
		}

		/// <summary>
		/// Gets the child nodes extracting from data source.
		/// </summary>
		/// <param name="parent">Parent of all targeted childs</param>
		/// <param name="nodeType">Type of wanted nodes</param>
		/// <returns>Collection of all targeted childs</returns>
		protected override IEnumerable<NodeBase> GetChildren(DirectoryNode parent, NodeType nodeType)
		{
			// nodeType is not applied here, so every child is returned regardless of the requested
			// type.
			return parent.GetChildren();
		}

		/// <summary>
		/// Inspects the file system hierarchy to determine whether a node with the specified path exists.
		/// </summary>
		/// <param name="path">Internal path to node.</param>
		/// <param name="nodeType">Desired node type (file / directory).</param>
		/// <returns>True if node with specified path exists.</returns>
		protected override bool Exists(NodePath path, NodeType nodeType)
		{
			// Exists is checked first so GetNode is only called for a path that exists; a node of
			// the other type counts as missing.
			return (RealFileSystem.Exists(path) && (RealFileSystem.GetNode(path).NodeType == nodeType));
		}

		/// <summary>
		/// Gets the length of file system node.
		/// </summary>
		/// <param name="node">Node used to get data.</param>
		/// <returns>The length</returns>
		protected override long GetLength(NodeBase node)
		{
			return node.Length;
		}

		/// <summary>
		/// Gets the content of file system node.
		/// </summary>
		/// <param name="node">Node used to get data.</param>
		/// <param name="contentParameters">Additional parameter.</param>
		/// <returns>The content</returns>
		protected override NodeContent GetContent(NodeBase node, NodeContentParameters contentParameters)
		{
			return node.GetContent(contentParameters);
		}

		/// <summary>
		/// Creates the directory in data source.
		/// </summary>
		/// <param name="parent">Parent of created directory.</param>
		/// <param name="child">Child to create.</param>
		/// <returns>The created child Directory node.</returns>
		protected override DirectoryNode CreateDirectory(DirectoryNode parent, DirectoryNode child)
		{
			// parent is unused; the child node creates itself.
			return (DirectoryNode)child.Create();
		}

		/// <summary>
		/// Creates the file in data source.
		/// </summary>
		/// <param name="parent">Parent of created file.</param>
		/// <param name="child">Child to create.</param>
		/// <returns>The created child File node.</returns>
		protected override FileNode CreateFile(DirectoryNode parent, FileNode child)
		{
			return (FileNode)child.Create();
		}

		/// <summary>
		/// Deletes the specified node.
		/// </summary>
		/// <param name="node">Node to delete.</param>
		/// <returns>The deleted node.</returns>
		protected override NodeBase Delete(NodeBase node)
		{
			return node.Delete();
		}

		/// <summary>
		/// Renames the node.
		/// </summary>
		/// <param name="node">Node to rename.</param>
		/// <param name="newName">New name of the node.</param>
		/// <returns>The node.</returns>
		protected override NodeBase Rename(NodeBase node, string newName)
		{
			return node.Rename(newName);
		}

		/// <summary>
		/// Saves content of file.
		/// </summary>
		/// <param name="node">File to save.</param>
		/// <param name="content">Content to save.</param>
		/// <returns>The saved node.</returns>
		protected override NodeBase SaveContent(NodeBase node, NodeContent content)
		{
			return node.SetContent(content);
		}

		/// <summary>
		/// Set appropriate attributes for node.
		/// </summary>
		/// <param name="node">Node to set.</param>
		/// <param name="attributes">Attributes to set.</param>
		/// <returns>The node.</returns>
		protected override NodeBase SetAttributes(NodeBase node, NodeAttributes attributes)
		{
			return node.SetAttributes(attributes);
		}

		/// <summary>
		/// Sets appropriate time info for node.
		/// </summary>
		/// <param name="node">Node to set.</param>
		/// <param name="newTimeInfo">Time info to set.</param>
		/// <returns>The node.</returns>
		protected override NodeBase SetTimeInfo(NodeBase node, NodeTimeInfo newTimeInfo)
		{
			return node.SetTimeInfo(newTimeInfo);
		}

		/// <summary>
		/// Gets the root directory of the underlying file system.
		/// </summary>
		/// <returns>DirectoryNode</returns>
		internal override DirectoryNode GetRootDirectory()
		{
			return RealFileSystem.CreateRootDirectory();
		}

		/// <summary>
		/// Disposes the underlying file system.
		/// </summary>
		/// <param name="disposing">True when called from Dispose.</param>
		protected override void Dispose(bool disposing)
		{
			// The real file system is disposed whether or not disposing is true, and accessing it
			// here creates it if it was never used.
			RealFileSystem.Dispose();
		}
	}
}
