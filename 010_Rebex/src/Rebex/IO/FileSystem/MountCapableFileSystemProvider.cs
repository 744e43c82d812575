using System;
using System.Collections.Generic;
using System.IO;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Provider that shows other providers at paths of its own tree (mount points). A node below a
	/// mount point stands for the node at the same relative path of the mounted provider, and every
	/// operation on it is carried out there; the directories above the mount points are virtual and
	/// hold nothing else. Written from its callers, the server's path mappings (providers mounted at
	/// their virtual paths and unmounted on dispose).
	/// </summary>
	public class MountCapableFileSystemProvider : ReadWriteFileSystemProvider
	{
		private const char Separator = '/';

		/// <summary>
		/// Keyed by the mount path's segments joined by '/', the root being the empty string.
		/// </summary>
		private readonly Dictionary<string, FileSystemProvider> mounts = new Dictionary<string, FileSystemProvider>(StringComparer.Ordinal);

		public MountCapableFileSystemProvider()
			: this(null)
		{
		}

		public MountCapableFileSystemProvider(FileSystemProviderSettings settings)
			: base(settings)
		{
		}

		/// <summary>
		/// Shows the provider's root at the path; the directories above it appear as needed.
		/// </summary>
		public DirectoryNode Mount(NodePath path, FileSystemProvider fileSystemProvider)
		{
			if (path == null)
				throw new ArgumentNullException("path");
			if (fileSystemProvider == null)
				throw new ArgumentNullException("fileSystemProvider");
			string key = GetKey(path.Segments);
			lock (mounts)
			{
				if (mounts.ContainsKey(key))
					throw new InvalidOperationException("A file system is already mounted at " + path + ".");
				mounts.Add(key, fileSystemProvider);
			}
			return (DirectoryNode)GetNode(path);
		}

		public void Unmount(NodePath path)
		{
			if (path == null)
				throw new ArgumentNullException("path");
			lock (mounts)
			{
				if (!mounts.Remove(GetKey(path.Segments)))
					throw new InvalidOperationException("No file system is mounted at " + path + ".");
			}
		}

		private static string GetKey(IEnumerable<string> segments)
		{
			return string.Join(Separator.ToString(), segments);
		}

		private static List<string> GetSegments(NodeBase node)
		{
			List<string> segments = new List<string>();
			for (NodeBase current = node; !current.IsRoot; current = current.Parent)
				segments.Insert(0, current.Name);
			return segments;
		}

		/// <summary>
		/// The node of a mounted provider that the node stands for, found from the deepest mount
		/// point above it; null for a virtual directory. Throws when the mounted provider has no
		/// such node.
		/// </summary>
		private NodeBase Resolve(NodeBase node)
		{
			List<string> segments = GetSegments(node);
			for (int count = segments.Count; count >= 0; count--)
			{
				FileSystemProvider target;
				lock (mounts)
				{
					if (!mounts.TryGetValue(GetKey(segments.GetRange(0, count)), out target))
						continue;
				}
				NodeBase inner = target.Root;
				for (int i = count; i < segments.Count; i++)
				{
					DirectoryNode directory = inner as DirectoryNode;
					inner = directory == null ? null : directory.GetChild(segments[i]);
					if (inner == null)
						throw new FileNotFoundException("Node not found.", node.Path.ToString());
				}
				return inner;
			}
			return null;
		}

		private NodeBase ResolveExisting(NodeBase node)
		{
			NodeBase inner = Resolve(node);
			if (inner == null)
				throw new InvalidOperationException("The virtual directory " + node.Path + " holds only mount points.");
			return inner;
		}

		/// <summary>
		/// Names of the mount points directly below the directory.
		/// </summary>
		private List<string> GetMountedNames(List<string> segments)
		{
			string prefix = segments.Count == 0 ? string.Empty : GetKey(segments) + Separator;
			List<string> names = new List<string>();
			lock (mounts)
			{
				foreach (string key in mounts.Keys)
				{
					if (key.Length <= prefix.Length || !key.StartsWith(prefix, StringComparison.Ordinal))
						continue;
					string name = key.Substring(prefix.Length).Split(Separator)[0];
					if (!names.Contains(name))
						names.Add(name);
				}
			}
			return names;
		}

		/// <summary>
		/// This provider's node for a node of a mounted provider.
		/// </summary>
		private static NodeBase Wrap(NodeBase inner, DirectoryNode parent, string name)
		{
			if (inner == null)
				return null;
			if (inner.IsFile)
				return new FileNode(name, parent, inner.TimeInfo, inner.Attributes);
			return new DirectoryNode(name, parent, inner.TimeInfo, inner.Attributes);
		}

		protected override NodeAttributes GetAttributes(NodeBase node)
		{
			NodeBase inner = Resolve(node);
			return inner == null ? new NodeAttributes(FileAttributes.Directory) : inner.Attributes;
		}

		protected override NodeTimeInfo GetTimeInfo(NodeBase node)
		{
			NodeBase inner = Resolve(node);
			return inner == null ? null : inner.TimeInfo;
		}

		/// <summary>
		/// A mount point comes before a node of the same name in the provider above it.
		/// </summary>
		protected override NodeBase GetChild(string name, DirectoryNode parent)
		{
			List<string> segments = GetSegments(parent);
			if (GetMountedNames(segments).Contains(name))
			{
				segments.Add(name);
				FileSystemProvider target;
				lock (mounts)
				{
					mounts.TryGetValue(GetKey(segments), out target);
				}
				return target == null ? new DirectoryNode(name, parent) : Wrap(target.Root, parent, name);
			}
			DirectoryNode innerParent = Resolve(parent) as DirectoryNode;
			return innerParent == null ? null : Wrap(innerParent.GetChild(name), parent, name);
		}

		protected override IEnumerable<NodeBase> GetChildren(DirectoryNode parent, NodeType nodeType)
		{
			List<NodeBase> children = new List<NodeBase>();
			List<string> mounted = GetMountedNames(GetSegments(parent));
			DirectoryNode innerParent = Resolve(parent) as DirectoryNode;
			if (innerParent != null)
			{
				foreach (NodeBase inner in innerParent.GetChildren(nodeType))
				{
					if (!mounted.Contains(inner.Name))
						children.Add(Wrap(inner, parent, inner.Name));
				}
			}
			if ((nodeType & NodeType.Directory) == NodeType.Directory)
			{
				foreach (string name in mounted)
					children.Add(GetChild(name, parent));
			}
			return children;
		}

		protected override bool Exists(NodePath path, NodeType nodeType)
		{
			NodeBase node;
			try
			{
				node = GetNode(path);
			}
			catch (FileNotFoundException)
			{
				return false;
			}
			return node != null && (nodeType & node.NodeType) == node.NodeType;
		}

		protected override long GetLength(NodeBase node)
		{
			NodeBase inner = Resolve(node);
			return inner == null ? 0 : inner.Length;
		}

		protected override NodeContent GetContent(NodeBase node, NodeContentParameters contentParameters)
		{
			return ResolveExisting(node).GetContent(contentParameters);
		}

		protected override DirectoryNode CreateDirectory(DirectoryNode parent, DirectoryNode child)
		{
			DirectoryNode innerParent = (DirectoryNode)ResolveExisting(parent);
			NodeBase inner = new DirectoryNode(child.Name, innerParent, child.TimeInfo, child.Attributes).Create();
			return (DirectoryNode)Wrap(inner, parent, child.Name);
		}

		protected override FileNode CreateFile(DirectoryNode parent, FileNode child)
		{
			DirectoryNode innerParent = (DirectoryNode)ResolveExisting(parent);
			NodeBase inner = new FileNode(child.Name, innerParent, child.TimeInfo, child.Attributes).Create();
			return (FileNode)Wrap(inner, parent, child.Name);
		}

		protected override NodeBase Delete(NodeBase node)
		{
			ResolveExisting(node).Delete();
			return node;
		}

		protected override NodeBase Rename(NodeBase node, string newName)
		{
			NodeBase inner = ResolveExisting(node).Rename(newName);
			return Wrap(inner, node.Parent, inner.Name);
		}

		protected override NodeBase SaveContent(NodeBase node, NodeContent content)
		{
			return Wrap(ResolveExisting(node).SetContent(content), node.Parent, node.Name);
		}

		protected override NodeBase SetAttributes(NodeBase node, NodeAttributes attributes)
		{
			return Wrap(ResolveExisting(node).SetAttributes(attributes), node.Parent, node.Name);
		}

		protected override NodeBase SetTimeInfo(NodeBase node, NodeTimeInfo newTimeInfo)
		{
			return Wrap(ResolveExisting(node).SetTimeInfo(newTimeInfo), node.Parent, node.Name);
		}
	}
}
