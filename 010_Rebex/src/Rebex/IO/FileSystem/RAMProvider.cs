/*
 * Keeps a whole file system in memory. Each node's data lives in an AbstractNode, registered in a
 * dictionary under its standardized path and also listed in its parent's ChildNodes, so the
 * dictionary answers lookups and the child lists answer listing and searching. The constructor
 * builds and registers the root, creating a node adds it to both structures, and the attribute,
 * time, content and metadata overrides act on the AbstractNode found by GetNode. Move and rename
 * rebuild the subtree as invisible copies, swap them into the parent, drop and dispose the old
 * entries, then register the copies and make them visible.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Rebex.IO.FileSystem {
	internal class RAMProvider : FileSystemProviderBase {
		public const string ProviderScheme = "RAM";

		/// <summary>
		/// A dictionary of all abstract nodes which are cross referenced with their standardized paths as keys.
		/// </summary>
		private readonly Dictionary<string, AbstractNode> StandardizedNodes;

		private DirectoryNode root;

		public RAMProvider(string protocol, params FileSystemNode[] rootNodes)
			: this(protocol, null, rootNodes) {
		}

		public RAMProvider(params FileSystemNode[] rootNodes)
			: this(ProviderScheme, null, rootNodes) {
		}

		public RAMProvider(string protocolName, Settings settings, params FileSystemNode[] rootNodes)
			: base(protocolName, settings, rootNodes) {
			StandardizedNodes = new Dictionary<string, AbstractNode>();
			InitStandardizedNodes();
		}

		public RAMProvider(string protocolName)
			: this(protocolName, null, FileSystemProviderBase.Empty) {
		}

		public RAMProvider(string protocolName, Settings settings) : this(protocolName, settings, FileSystemProviderBase.Empty) { }

		#region Overrides

		protected override NodeAttributes OnGetAttributes(FileSystemNode node) {
			AbstractNode abstractNode = GetNode(node);

			return abstractNode != null ? abstractNode.Attributes : null;
		}

		protected override NodeTimeInfo OnGetTimeInfo(FileSystemNode node) {
			AbstractNode abstractNode = GetNode(node);

			return abstractNode != null ? abstractNode.TimeInfo : null;
		}

		protected override FileSystemNode OnSetRootLocation(DirectoryNode oldRoot, DirectoryNode newRoot) {
			return CreateNode(newRoot);
		}

		protected override FileSystemNode OnMoveNode(FileSystemNode node, FileSystemNode newParent) {
			// Nodes owned by another file system, neither this provider nor its OperationsCache,
			// are left to the base class.
			if (!object.ReferenceEquals(node.fileSystem, this) &&
				!object.ReferenceEquals(node.fileSystem, OperationsCache)) {
				return base.OnMoveNode(node, newParent);
			}

			AbstractNode sourceNode = GetNode(node);

			if (sourceNode == null)
				throw new MissingNodeException(node.path.value);

			// MoveTo yields the node at its new location, and CloneAndMove then carries the stored
			// data over to it.
			FileSystemNode targetNode = node.MoveTo(newParent as DirectoryNode);

			return CloneAndMove(sourceNode, targetNode);
		}

		protected override FileSystemNode OnCreateDirectory(DirectoryNode parent, NewDirectoryNode directory) {
			return CreateNode(directory);
		}

		protected override FileSystemNode OnCreateFile(DirectoryNode parent, NewFileNode file) {
			FileSystemNode fileNode = CreateNode(file);

			// CreateNode has just registered the node, so GetNode finds it here.
			GetNode(fileNode).Content = PathOperations.GetInitialContent(file.originalNode.path);

			return fileNode;
		}

		protected override FileSystemNode OnFindChild(string name, DirectoryNode node) {
			// Invisible nodes are ignored, which hides copies CloneAndMove has not yet made
			// visible, and names match case-insensitively.
			AbstractNode abstractNode = GetNode(node, true);

			if (abstractNode == null || !abstractNode.HasAnyChildNodes) {
				return null;
			}

			AbstractNode t = abstractNode.ChildNodes.Find(n => n.IsVisible && n.Node.name.Equals(name, StringComparison.OrdinalIgnoreCase));

			return t != null ? t.Node : null;
		}

		protected override IEnumerable<FileSystemNode> OnListChildren(DirectoryNode node, NodeType typeToreturn) {
			AbstractNode abstractNode = GetNode(node, true);

			if (abstractNode == null || !abstractNode.HasAnyChildNodes) {
				return new List<FileSystemNode>();
			}

			// Any keeps every visible child. Otherwise NodeType is used as flags, and a child is
			// kept when its type shares a bit with the requested one.
			if (typeToreturn == NodeType.Any) {
				return
					abstractNode.
						ChildNodes.Where(n => n.IsVisible).
						Select(n => n.Node);
			}

			return
				abstractNode.
					ChildNodes.
					Where(n => n.IsVisible && ((n.Node.type & typeToreturn) != 0)).
					Select(n => n.Node);
		}

		protected override FileSystemNode OnDelete(FileSystemNode node) {
			string key = AbstractNode.GetStandardizedPath(node.path);

			AbstractNode tmpNode = GetNode(node);

			if (tmpNode != null) {
				// This node's entry and the entries of all its descendants are removed from the
				// dictionary.
				var pending = new Stack<AbstractNode>();
				pending.Push(tmpNode);
				while (pending.Count > 0) {
					AbstractNode current = pending.Pop();
					// Leaves are skipped, because their own entries were already removed when
					// their parent was popped.
					if (!current.HasAnyChildNodes) continue;
					foreach (AbstractNode c in current.ChildNodes) {
						StandardizedNodes.Remove(c.Path);
						pending.Push(c);
					}
				}
				StandardizedNodes.Remove(key);
				RemoveChild(tmpNode);
				DeleteFromCache(node);
			}

			return node;
		}

		private void DeleteFromCache(FileSystemNode node) {
			AbstractNode sourceNode = GetNode(node);

			if (sourceNode == null) return;

			sourceNode.Dispose();
		}

		protected override bool OnIsVisible(FileSystemNode node) {
			AbstractNode abstractNode = GetNode(node);

			return abstractNode != null && abstractNode.IsVisible;
		}

		protected override long OnGetLength(FileSystemNode node) {
			AbstractNode abstractNode = GetNode(node);

			// IsContentAvailable is checked first because reading Content would create an empty
			// stream on demand; no content or Stream.Null reports zero.
			Stream stream = (abstractNode != null && abstractNode.IsContentAvailable) ? abstractNode.Content : null;

			if (stream != null && !stream.Equals(Stream.Null)) {
				return stream.Length;
			}

			return 0;
		}

		protected override NodeContent OnOpenRead(FileSystemNode node, NodeContentParameters parameters) {
			AbstractNode abstractNode = GetNode(node);

			Stream stream = abstractNode.Content;
			// The node's own stored stream is rewound and handed out, so readers start at the
			// beginning.
			stream.Position = 0;

			return NodeContent.Create(stream, node, false);
		}

		protected override DirectoryNode OnGetRoot() {
			return root;
		}

		protected override FileSystemNode OnRename(FileSystemNode node, string name) {
			AbstractNode sourceNode = GetNode(node);

			if (sourceNode == null) {
				throw new MissingNodeException(node.path.value);
			}

			// A fresh node of the same type is made under the same parent, with the new name.
			FileSystemNode targetNode = NewNode(node, name);

			return CloneAndMove(sourceNode, targetNode);
		}

		protected override FileSystemNode OnSetNodeAttributes(FileSystemNode node, NodeAttributes attributes) {
			AbstractNode abstractNode = GetNode(node);

			abstractNode.Attributes = attributes;

			return abstractNode.Node;
		}

		protected override FileSystemNode OnSetNodeTimeInfo(FileSystemNode node, NodeTimeInfo timeInfo) {
			AbstractNode abstractNode = GetNode(node);

			abstractNode.TimeInfo = timeInfo;

			return abstractNode.Node;
		}

		protected override FileSystemNode OnSetNodeContent(FileSystemNode node, NodeContent content) {
			AbstractNode abstractNode = GetNode(node);

			// When the node has no content yet, or the incoming stream is another object, its data
			// is copied into a new ContentStream. When it is the very stream already stored, it is
			// only rewound, and the Content setter ignores the same reference.
			if (IsCacheBased(content, abstractNode)) {
				Stream sourceStream = content.GetStream();
				sourceStream.Position = 0;

				abstractNode.CopyFrom(sourceStream);
			} else {
				Stream stream = content.Stream;
				stream.Position = 0;

				abstractNode.Content = stream;
			}

			return abstractNode.Node;
		}

		protected override object OnGetNodeMetaData(FileSystemNode node, string metaName) {
			AbstractNode tmp = GetNode(node);

			if (tmp == null)
				return null;

			// Item1 tells whether the name was found and Item2 carries the value, so an unknown
			// name or node gives null.
			var tuple = tmp.UserData.GetMetaData(metaName);
			if (!tuple.Item1)
				return null;

			return tuple.Item2;
		}

		protected override void OnDispose(bool managed) {
			if (managed) {
				// Disposing each registered node also disposes its content stream; the dictionary
				// is emptied afterwards.
				StandardizedNodes.Values.ForEach(n => n.Dispose());
				StandardizedNodes.Clear();
			}

			base.OnDispose(managed);
		}

		protected override object OnSetNodeMetaData(FileSystemNode node, string metaName, object metaData) {
			GetNode(node).UserData.SetMetaData(metaName, metaData);

			return metaData;
		}
		#endregion

		private FileSystemNode CloneAndMove(AbstractNode sourceNode, FileSystemNode newTarget) {
			// The copy starts invisible, so lookups that respect visibility skip it until the
			// registration loop below.
			AbstractNode targetNode = sourceNode.MakeCopy(newTarget, false);

			var addedNodes = new List<AbstractNode> { targetNode };
			var deletedNodes = new List<AbstractNode> { sourceNode };

			// For example, moving /a, which holds b, which holds c, leaves added as [a', b', c']
			// and deleted as [a, b, c].
			CopySubtree(sourceNode, targetNode, addedNodes, deletedNodes);

			RemoveChild(sourceNode);
			AddChild(targetNode);

			// Old entries leave the dictionary before new ones are added, since Dictionary.Add
			// throws on a key already present. Disposing them does not close moved content,
			// because MakeCopy set their content field to null.
			foreach (AbstractNode node in deletedNodes) {
				StandardizedNodes.Remove(node.Path);
				node.Dispose();
			}

			foreach (AbstractNode node in addedNodes) {
				AddToStandardizedNodes(node);
				node.IsVisible = true;
			}

			// Listeners get every new node in breadth-first order, starting with the moved node
			// itself.
			NotifyListeners(addedNodes.Select(n => n.Node).ToArray());

			return newTarget;
		}

		private void AddChild(AbstractNode node) {
			// The parent's AbstractNode must already be registered under its path.
			AbstractNode tmp = GetNode(node.Node.parent);

			tmp.ChildNodes.Add(node);
		}

		private void RemoveChild(AbstractNode node) {
			AbstractNode tmp = GetNode(node.Node.parent);

			tmp.ChildNodes.Remove(node);
		}

		private void CopySubtree(AbstractNode sourceNode, AbstractNode targetNode, List<AbstractNode> addedChildrenNodes, List<AbstractNode> deletedChildrenNodes) {
			var queue = new Queue<EnqueuedObject>();
			queue.Enqueue(new EnqueuedObject(sourceNode, targetNode));

			while (queue.Count > 0) {
				EnqueuedObject obj = queue.Dequeue();

				AbstractNode child = obj.sourceNode;
				AbstractNode newParent = obj.targetNode;

				// Files have no children to copy, so only directory targets are expanded.
				if (!newParent.Node.isDirectory) {
					continue;
				}

				DirectoryNode parent = newParent.Node as DirectoryNode;

				foreach (AbstractNode c in child.ChildNodes) {
					// Each child moves under the new parent's DirectoryNode, and MakeCopy hands
					// its data to an invisible copy.
					AbstractNode n = c.MakeCopy(c.Node.MoveTo(parent), false);

					newParent.ChildNodes.Add(n);
					addedChildrenNodes.Add(n);
					deletedChildrenNodes.Add(c);
				}

				// A copy made by MakeCopy starts with no children, so index i in both lists refers
				// to the same original child and its copy.
				for (int i = 0; i < child.ChildNodes.Count; i++) {
					queue.Enqueue(new EnqueuedObject(child.ChildNodes[i], newParent.ChildNodes[i]));
				}
			}
		}

		private void AddToStandardizedNodes(AbstractNode node) {
			// Dictionary.Add throws ArgumentException if the path is already registered.
			StandardizedNodes.Add(node.Path, node);
		}

		private void InitStandardizedNodes() {
			// The root is named after the protocol and registered under its standardized path, so
			// AddChild can find it as a parent.
			var rootNode = new RootDirectoryNode(ProtocolName, null, this, null, true, null, null);

			AddToStandardizedNodes(new AbstractNode(rootNode, true));
			root = rootNode;
		}

		private FileSystemNode CreateNode(FileSystemNode node) {
			AbstractNode abstractNode = new AbstractNode(node, true);

			AddToStandardizedNodes(abstractNode);
			AddChild(abstractNode);

			return node;
		}

		private AbstractNode GetNode(FileSystemNode node, bool visibleOnly = false) {
			AbstractNode result;
			// Registration and lookup both key on GetStandardizedPath. A path that is not
			// registered leaves result null.
			StandardizedNodes.TryGetValue(AbstractNode.GetStandardizedPath(node.path), out result);

			if (visibleOnly && result != null && !result.IsVisible)
				return null;

			return result;
		}

		private FileSystemNode NewNode(FileSystemNode node, string name) {
			FileSystemNode newNode = InstantiateNode(node.type, name, node.parent as DirectoryNode, new UserData());

			return newNode;
		}

		private bool IsCacheBased(NodeContent content, AbstractNode node) {
			return (!node.IsContentAvailable) || !object.ReferenceEquals(node.Content, content.Stream);
		}

		/// <summary>
		/// Pairs an original node with its copy for the breadth-first walk in CopySubtree.
		/// </summary>
		private struct EnqueuedObject {
			private AbstractNode source;
			private AbstractNode target;

			public EnqueuedObject(AbstractNode oldParent, AbstractNode newParent) {
				this.source = oldParent;
				this.target = newParent;
			}

			public AbstractNode sourceNode {
				get { return source; }
			}

			public AbstractNode targetNode {
				get { return target; }
			}
		}
	}
}
