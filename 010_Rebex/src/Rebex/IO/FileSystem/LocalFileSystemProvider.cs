using System;
using System.Collections.Generic;
using System.IO;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Provider over a folder of the local disk: the root directory is that folder, and every node
	/// is the file or directory at the same relative path below it. Written from its caller, the
	/// server's path mappings (one provider per physical path).
	/// </summary>
	public class LocalFileSystemProvider : ReadWriteFileSystemProvider
	{
		private readonly string rootPath;

		public LocalFileSystemProvider(string rootPath)
			: this(rootPath, null)
		{
		}

		/// <summary>
		/// The folder must exist; its full path is kept, so a relative path is taken from the
		/// current directory at construction.
		/// </summary>
		public LocalFileSystemProvider(string rootPath, FileSystemProviderSettings settings)
			: base(settings)
		{
			if (rootPath == null)
				throw new ArgumentNullException("rootPath");
			this.rootPath = System.IO.Path.GetFullPath(rootPath);
			if (!Directory.Exists(this.rootPath))
				throw new DirectoryNotFoundException(this.rootPath);
		}

		public string RootPath
		{
			get { return rootPath; }
		}

		/// <summary>
		/// The physical path of a node: the root folder with the names of the node and its parents.
		/// </summary>
		public string GetFullPath(NodeBase node)
		{
			if (node == null)
				throw new ArgumentNullException("node");
			if (node.IsRoot)
				return rootPath;
			return System.IO.Path.Combine(GetFullPath(node.Parent), node.Name);
		}

		private string GetFullPath(NodePath path)
		{
			string fullPath = rootPath;
			foreach (string segment in path.Segments)
				fullPath = System.IO.Path.Combine(fullPath, segment);
			return fullPath;
		}

		/// <summary>
		/// Builds a node from what the disk holds now.
		/// </summary>
		private NodeBase CreateNode(FileSystemInfo info, DirectoryNode parent)
		{
			NodeTimeInfo timeInfo = new NodeTimeInfo(info.CreationTime, info.LastAccessTime, info.LastWriteTime);
			NodeAttributes attributes = new NodeAttributes(info.Attributes);
			if (info is DirectoryInfo)
				return new DirectoryNode(info.Name, parent, timeInfo, attributes);
			return new FileNode(info.Name, parent, timeInfo, attributes);
		}

		private NodeBase Refresh(NodeBase node)
		{
			if (node.IsRoot)
				return node;
			string fullPath = GetFullPath(node);
			FileSystemInfo info = node.IsFile ? (FileSystemInfo)new FileInfo(fullPath) : new DirectoryInfo(fullPath);
			return CreateNode(info, node.Parent);
		}

		protected override NodeAttributes GetAttributes(NodeBase node)
		{
			return new NodeAttributes(File.GetAttributes(GetFullPath(node)));
		}

		protected override NodeTimeInfo GetTimeInfo(NodeBase node)
		{
			string fullPath = GetFullPath(node);
			return new NodeTimeInfo(File.GetCreationTime(fullPath), File.GetLastAccessTime(fullPath), File.GetLastWriteTime(fullPath));
		}

		protected override NodeBase GetChild(string name, DirectoryNode parent)
		{
			string fullPath = System.IO.Path.Combine(GetFullPath(parent), name);
			if (File.Exists(fullPath))
				return CreateNode(new FileInfo(fullPath), parent);
			if (Directory.Exists(fullPath))
				return CreateNode(new DirectoryInfo(fullPath), parent);
			return null;
		}

		protected override IEnumerable<NodeBase> GetChildren(DirectoryNode parent, NodeType nodeType)
		{
			DirectoryInfo directory = new DirectoryInfo(GetFullPath(parent));
			List<NodeBase> children = new List<NodeBase>();
			foreach (FileSystemInfo info in directory.EnumerateFileSystemInfos())
			{
				NodeType type = info is DirectoryInfo ? NodeType.Directory : NodeType.File;
				if ((nodeType & type) == type)
					children.Add(CreateNode(info, parent));
			}
			return children;
		}

		protected override bool Exists(NodePath path, NodeType nodeType)
		{
			string fullPath = GetFullPath(path);
			return ((nodeType & NodeType.File) == NodeType.File && File.Exists(fullPath))
				|| ((nodeType & NodeType.Directory) == NodeType.Directory && Directory.Exists(fullPath));
		}

		protected override long GetLength(NodeBase node)
		{
			if (!node.IsFile)
				return 0;
			return new FileInfo(GetFullPath(node)).Length;
		}

		/// <summary>
		/// Read access gives read-only content; write access opens the file for writing in place,
		/// so what is written to the stream lands in the file at once.
		/// </summary>
		protected override NodeContent GetContent(NodeBase node, NodeContentParameters contentParameters)
		{
			string fullPath = GetFullPath(node);
			switch (contentParameters.AccessType)
			{
				case NodeContentAccess.Read:
					return NodeContent.CreateReadOnlyContent(new FileStream(fullPath, FileMode.Open, FileAccess.Read, FileShare.Read));
				case NodeContentAccess.Write:
					return NodeContent.CreateImmediateWriteContent(new FileStream(fullPath, FileMode.Open, FileAccess.Write, FileShare.None));
				default:
					return NodeContent.CreateImmediateWriteContent(new FileStream(fullPath, FileMode.Open, FileAccess.ReadWrite, FileShare.None));
			}
		}

		protected override DirectoryNode CreateDirectory(DirectoryNode parent, DirectoryNode child)
		{
			DirectoryInfo info = Directory.CreateDirectory(System.IO.Path.Combine(GetFullPath(parent), child.Name));
			return (DirectoryNode)CreateNode(info, parent);
		}

		/// <summary>
		/// A new file is empty; an existing file of that name is truncated.
		/// </summary>
		protected override FileNode CreateFile(DirectoryNode parent, FileNode child)
		{
			string fullPath = System.IO.Path.Combine(GetFullPath(parent), child.Name);
			using (new FileStream(fullPath, FileMode.Create, FileAccess.Write, FileShare.None))
			{
			}
			return (FileNode)CreateNode(new FileInfo(fullPath), parent);
		}

		/// <summary>
		/// A directory is deleted only when empty. Returns the node as it was.
		/// </summary>
		protected override NodeBase Delete(NodeBase node)
		{
			string fullPath = GetFullPath(node);
			if (node.IsFile)
				File.Delete(fullPath);
			else
				Directory.Delete(fullPath, false);
			return node;
		}

		protected override NodeBase Rename(NodeBase node, string newName)
		{
			string fullPath = GetFullPath(node);
			string newPath = System.IO.Path.Combine(GetFullPath(node.Parent), newName);
			if (node.IsFile)
			{
				File.Move(fullPath, newPath);
				return CreateNode(new FileInfo(newPath), node.Parent);
			}
			Directory.Move(fullPath, newPath);
			return CreateNode(new DirectoryInfo(newPath), node.Parent);
		}

		/// <summary>
		/// Replaces the file's content with the content's stream, read from its start.
		/// </summary>
		protected override NodeBase SaveContent(NodeBase node, NodeContent content)
		{
			Stream source = content.GetStream();
			if (source.CanSeek)
				source.Position = 0;
			using (FileStream target = new FileStream(GetFullPath(node), FileMode.Create, FileAccess.Write, FileShare.None))
			{
				source.CopyTo(target);
			}
			return Refresh(node);
		}

		protected override NodeBase SetAttributes(NodeBase node, NodeAttributes attributes)
		{
			File.SetAttributes(GetFullPath(node), attributes.FileAttributes);
			return Refresh(node);
		}

		/// <summary>
		/// A time that is null stays as it is.
		/// </summary>
		protected override NodeBase SetTimeInfo(NodeBase node, NodeTimeInfo newTimeInfo)
		{
			string fullPath = GetFullPath(node);
			FileSystemInfo info = node.IsFile ? (FileSystemInfo)new FileInfo(fullPath) : new DirectoryInfo(fullPath);
			if (newTimeInfo.CreationTime.HasValue)
				info.CreationTime = newTimeInfo.CreationTime.Value;
			if (newTimeInfo.LastAccessTime.HasValue)
				info.LastAccessTime = newTimeInfo.LastAccessTime.Value;
			if (newTimeInfo.LastWriteTime.HasValue)
				info.LastWriteTime = newTimeInfo.LastWriteTime.Value;
			return Refresh(node);
		}
	}
}
