/*
 * Adapts a lazily created file system to ReadWriteFileSystemProvider. Most overrides forward
 * straight to the node they receive, while Exists, the directory lookup and Dispose go through
 * GetFileSystem, which creates the file system on first use.
 */
namespace draralor
{
	using System;
	using System.IO;
	using System.Linq;
	using Rebex.IO.FileSystem;

	/// <summary>
	/// Read-write provider over a lazily created file system.
	/// </summary>
	internal class ofhns : ReadWriteFileSystemProvider
	{
		/// <summary>
		/// Value factory of the used file system.
		/// </summary>
		private readonly Lazy<puudv> fileSystem;

		/// <summary>
		/// Creates an instance of <see cref="ofhns" />.
		/// </summary>
		/// <param name="usedRFileSystem">Lazily created file system.</param>
		public ofhns(Lazy<puudv> usedRFileSystem)
			: base(usedRFileSystem)
		{
			if (usedRFileSystem == null)
			{
				throw new ArgumentNullException("usedRFileSystem");
			}

			this.fileSystem = usedRFileSystem;
		}

		internal override System.Collections.Generic.IEnumerable<yygay> xhgah()
		{
			return ssrqg.bvazg<yygay>(base.xhgah(), this.GetFileSystem());
		}
		private puudv GetFileSystem()
		{
			// Lazy.Value builds the file system on first access and returns that same instance
			// afterwards.
			return this.fileSystem.Value;
		}
		protected override NodeAttributes GetAttributes(NodeBase node)
		{
			return node.Attributes;
		}
		protected override NodeTimeInfo GetTimeInfo(NodeBase node)
		{
			return node.TimeInfo;
		}
		protected override NodeBase GetChild(string name, DirectoryNode parent)
		{
			// The name comparison is case-sensitive; SingleOrDefault gives null when no child
			// matches and throws if two children share the name.
			return parent.GetChildren().SingleOrDefault(z => z.Name == name);
		}
		protected override System.Collections.Generic.IEnumerable<NodeBase> GetChildren(DirectoryNode parent, NodeType nodeType)
		{
			// nodeType is not applied here, so children of every type are returned.
			return parent.GetChildren();
		}
		protected override bool Exists(NodePath path, NodeType nodeType)
		{
			// Because && short-circuits, kyxcz is called only for a path that tncoy accepted.
			return GetFileSystem().tncoy(path) && GetFileSystem().kyxcz(path).NodeType == nodeType;
		}
		protected override long GetLength(NodeBase node)
		{
			return node.Length;
		}
		protected override NodeContent GetContent(NodeBase node, NodeContentParameters contentParameters)
		{
			return node.GetContent(contentParameters);
		}
		protected override DirectoryNode CreateDirectory(DirectoryNode parent, DirectoryNode child)
		{
			// The parent is not used; the child creates itself, and the cast throws if Create
			// returns a non-directory node.
			return (DirectoryNode)child.Create();
		}
		protected override FileNode CreateFile(DirectoryNode parent, FileNode child)
		{
			return (FileNode)child.Create();
		}
		protected override NodeBase Delete(NodeBase node)
		{
			return node.Delete();
		}
		protected override NodeBase Rename(NodeBase node, string newName)
		{
			return node.Rename(newName);
		}
		protected override NodeBase SaveContent(NodeBase node, NodeContent content)
		{
			return node.SetContent(content);
		}
		protected override NodeBase SetAttributes(NodeBase node, NodeAttributes attributes)
		{
			return node.SetAttributes(attributes);
		}
		protected override NodeBase SetTimeInfo(NodeBase node, NodeTimeInfo newTimeInfo)
		{
			return node.SetTimeInfo(newTimeInfo);
		}
		internal override DirectoryNode axbwl()
		{
			return this.GetFileSystem().ooowd();
		}
		protected override void Dispose(bool disposing)
		{
			// Reading Value creates the file system if nothing has yet, and this runs whether
			// disposing is true or false.
			this.GetFileSystem().Dispose();
		}
	}
}
