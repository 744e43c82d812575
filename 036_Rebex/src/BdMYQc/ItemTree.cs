using Rebex.IO.Compression;

namespace BdMYQc
{
	/// <summary>
	/// Represents the tree of archive items.
	/// </summary>
	internal class ItemTree
	{
		private CIMSNk _helper;
		private DirectoryNode _root;
		private System.Collections.Generic.Dictionary<string, TreeNode> _nodes;
		/// <summary>
		/// Counts how many extra nodes share a path beyond the one mapped in _nodes. A path with no
		/// entry here is unique.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, int> _multiItems;


		public ItemTree(CIMSNk owner)
		{
			_helper = owner;
			_nodes = new System.Collections.Generic.Dictionary<string, TreeNode>();
			_multiItems = new System.Collections.Generic.Dictionary<string, int>();
			// The root node has no parent and is never stored in _nodes.
			_root = new DirectoryNode(null, owner.Root);
		}

		public void Clear()
		{
			_nodes.Clear();
			_multiItems.Clear();
			_root.Clear();
		}


		/// <summary>
		/// If a name collision has happened, this methods registers the problem.
		/// </summary>
		/// <param name="path">Path of the items that collided.</param>
		private void RegisterCollision(string path)
		{
			int num;
			if (_multiItems.TryGetValue(path, out num))
			{
				// dictionary already contains this path, just increase the stored counter
				_multiItems[path] = num + 1;
			}
			else
			{
				// first collision on this path, add the first counter
				_multiItems[path] = 1;
			}
		}

		/// <summary>
		/// Adds a new central directory header into the memory representation.
		/// </summary>
		public ZipItem AddItem(BtsAHOZ item)
		{
			TreeNode node;

			// find/create the parent
			DirectoryNode parent = GetParent(item);
			// Files always join the parent's child list. On a clash only the first file keeps the
			// map entry, and later ones are only counted.
			if (item.BtJfIf != ArchiveItemType.Directory)
			{
				// not a directory
				node = new FileNode(parent, new ZipItem(item));
				parent.AddChild(node);

				// detect name collisions
				if (_nodes.ContainsKey(item.bEQeuj))
				{
					RegisterCollision(item.bEQeuj);
				}
				else
				{
					_nodes[item.bEQeuj] = node;
				}
			}
			else if (_nodes.TryGetValue(item.bEQeuj, out node))
			{
				// directory placeholder already added - explicit or implicit or just similar or the same item
				if (!node.Item.IsDirectory)
				{
					// replace a file with a directory with the same path
					node = new DirectoryNode(parent, new ZipItem(item));
					RegisterCollision(item.bEQeuj);
					_nodes[item.bEQeuj] = node;

					parent.AddChild(node);
				}
				else if (node.Item.bSQHHE.BRmxbz)
				{
					// such directory is already in the middle of transition
					// return null instead of the placeholder
					return null;
				}
				else
				{
					// explicit creation of implicitly added directory
					item.Node = node;
					// No new node is created. The existing implicit node takes over this header.
					node.Item.CQosxa(item);
				}
			}
			else
			{
				// directory not added yet
				node = new DirectoryNode(parent, new ZipItem(item));
				_nodes[item.bEQeuj] = node;
				parent.AddChild(node);
			}

			return node.Item;
		}

		/// <summary>
		/// Gets parent node. If does not exist, the nodes are created.
		/// </summary>
		private DirectoryNode GetParent(BtsAHOZ item)
		{
			// A node that already has a parent keeps that parent, and no timestamps are updated.
			if (item.Node != null && item.Node.Parent != null)
			{
				// owner's parent was already found
				return item.Node.Parent;
			}

			TreeNode parent;

			System.DateTime itemDateTime = item.AQpGCC;

			// get parent item path
			int pathSeparator = item.bEQeuj.LastIndexOf('/');
			if (pathSeparator < 0)
			{
				// the item is directly under the root

				if (_root.Count == 0 || _root.Item.LastWriteTime < itemDateTime)
					_root.Item.bSQHHE.AQpGCC = itemDateTime;
				return _root;
			}

			// get the parent path
			string parentPath = item.bEQeuj.Substring(0, pathSeparator);

			// A file cannot act as a parent, so a directory is created implicitly even when a file
			// occupies that path.
			if (!_nodes.TryGetValue(parentPath, out parent) ||
				parent is FileNode)
			{
				// no such directory or it is a file (only an explicit central directory entry may have conflicting paths)
				// create the directory implicitly

				// get raw path of the directory by truncating the raw path of the item
				string directoryRawPath = item.CamaQe.Substring(0, pathSeparator);

				var directory = _helper.CentralDir.BpdJnH(directoryRawPath, new BMKGvM(itemDateTime));
				_helper.uAZzG(directory);

				return directory.Node as DirectoryNode;
			}

			// update timestamps if necessary
			// the item has child - it exists
			DirectoryNode parentep = (DirectoryNode)parent;

			// Newer times go up the ancestors and stop at the first one that is already as new.
			// Example: item 10:00, parent 09:00, grandparent 11:00 sets the parent to 10:00 and
			// stops.
			do
			{
				if (parent.Item.bSQHHE.BRmxbz)
				{
					// this tries to stop changing timestamps of 'stampInvalid'
					break;
				}
				if (parent.Item.LastWriteTime >= itemDateTime)
					break;

				parent.Item.bSQHHE.AQpGCC = itemDateTime;
				parent = parent.Parent;
			}
			while (parent != null);

			return parentep;
		}

		/// <summary>
		/// Removes item from hash maps used for item path lookup.
		/// </summary>
		private void RemoveFromMaps(TreeNode node, string path)
		{
			// The path must be in _nodes, otherwise the indexer throws KeyNotFoundException.
			TreeNode nodeDictionary = _nodes[path];
			int newValue;

			if (nodeDictionary == node)
			{
				// deleting the dictionary item
				if (_multiItems.TryGetValue(path, out newValue))
				{
					// there are multiple items with the same path
					// insert another item with the same path to the dictionary
					// and decrement the counter of multiple items with this path
					_nodes[path] = node.Parent.FindOtherChild(path, node);

					if (newValue == 1)
						_multiItems.Remove(path); // one item left, remove entry
					else
						_multiItems[path] = newValue - 1;
				}
				else
				{
					// the path is unique
					_nodes.Remove(path);
				}
			}
			else
			{
				// deleting the duplicate item, just decrement the counter of items with the same path
				int oldValue = _multiItems[path];
				if (oldValue == 1)
					_multiItems.Remove(path); // one item left, remove entry
				else
					_multiItems[path] = oldValue - 1;
			}
		}

		/// <summary>
		/// Removes an item from the central directory.
		/// </summary>
		public void RemoveItem(BtsAHOZ item)
		{
			TreeNode node = item.Node;
			RemoveFromMaps(node, item.bEQeuj);
			RemoveChildrenFromMaps(node);

			// Setting Parent to null takes the node out of the parent's child list and child item
			// collection.
			node.Parent = null; //remove anything that may hold a reference to the item node
		}

		/// <summary>
		/// Recursivelly removes items from path maps.
		/// This is used when a directory is removed.
		/// </summary>
		private void RemoveChildrenFromMaps(TreeNode item)
		{
			DirectoryNode directory = item as DirectoryNode;
			if (directory != null)
			{
				// is a directory
				for (int i = 0; i < directory.Count; i++)
				{
					// Descendant paths are removed outright, together with all collision counters
					// for those paths.
					_nodes.Remove(directory[i].Item.bSQHHE.bEQeuj);
					_multiItems.Remove(directory[i].Item.bSQHHE.bEQeuj);

					if (directory[i].Item.IsDirectory)
						RemoveChildrenFromMaps(directory[i]);
				}
			}
		}

		/// <summary>
		/// Updates a tree position of an archive item after a rename or move.
		/// </summary>
		public void MoveItem(BtsAHOZ item)
		{
			TreeNode node = item.Node;

			// change the parameters
			UpdatePaths(node);

			// find and move to the new parent
			node.Parent = GetParent(item);
		}

		/// <summary>
		/// Updates names and paths.
		/// </summary>
		private void UpdatePaths(TreeNode item)
		{
			string path = item.Item.bSQHHE.bEQeuj;
			if (_nodes.ContainsKey(path))
			{
				RegisterCollision(path);
				// directories have to be maopped for implicit directory detection
				if (item.Item.IsDirectory)
					_nodes[path] = item; // replace the directory mapping
			}
			else
			{
				_nodes[path] = item;
			}

			DirectoryNode directory = item as DirectoryNode;

			if (directory != null)
			{
				for (int i = 0; i < directory.Count; i++)
					UpdatePaths(directory[i]);
			}
		}

		/// <summary>
		/// Gets all child items of a directory.
		/// </summary>
		public ZipItemCollection GetChildItems(string path)
		{
			// get main (items are keyed with editablePaths == main paths) path
			path = AMRrnAZ.bWSlpPZ(_helper.xmraF.Options, path, false);

			// A path that is empty after normalization means the root.
			if (path.Length == 0)
				return _root.ChildItems;

			// find the primary path (immutable memory representation)
			string mainPath = AMRrnAZ.BpbLBj(_helper.xmraF.Options, path);

			TreeNode child;
			if (!_nodes.TryGetValue(mainPath, out child))
				return new ZipItemCollection();

			DirectoryNode directory = child as DirectoryNode;

			if (directory == null)
				return new ZipItemCollection(child.Item);

			return directory.ChildItems;
		}

		/// <summary>
		/// Gets an archive item by path.
		/// </summary>
		public ZipItem GetItem(string path)
		{
			// get main (items are keyed with editablePaths == main paths) path
			path = AMRrnAZ.bWSlpPZ(_helper.xmraF.Options, path, false);

			if (path.Length == 0)
				return _root.Item;

			// find the primary path (immutable memory representation)
			string mainPath = AMRrnAZ.BpbLBj(_helper.xmraF.Options, path);

			TreeNode child;
			if (!_nodes.TryGetValue(mainPath, out child))
				return null;

			return child.Item;
		}



		#region Structures


		internal abstract class TreeNode
		{
			protected ZipItem _item;
			protected DirectoryNode _parent;

			/// <summary>
			/// Gets the item represented by the current node.
			/// </summary>
			public ZipItem Item
			{
				get { return _item; }
			}

			/// <summary>
			/// Gets or sets the tree parent of the node. If set to null, the node is removed from the parent.
			/// If set to a node, the node is added to the parent.
			/// Only DirectoryNode nodes can be added as parents.
			/// </summary>
			public DirectoryNode Parent
			{
				get { return _parent; }
				set
				{
					if (value == null)
					{
						// Setting null requires a current parent. The field is set to null right
						// after.
						_parent.RemoveChild(this);
					}
					else
					{
						if (_parent != null) _parent.RemoveChild(this);
						value.AddChild(this);
					}
					_parent = value;
				}
			}


			public TreeNode(DirectoryNode parent, ZipItem item)
			{
				_parent = parent;
				_item = item;
				// Links the header back to its node. The constructor does not add the node to the
				// parent's children, so callers must call AddChild.
				item.bSQHHE.Node = this;
			}


			public override string ToString()
			{
				return _item.ToString();
			}
		}


		internal class FileNode : TreeNode
		{
			public FileNode(DirectoryNode parent, ZipItem item)
				: base(parent, item)
			{ }
		}


		internal class DirectoryNode : TreeNode
		{
			private System.Collections.Generic.List<TreeNode> _childs;
			private ZipItemCollection _childItems;

			public DirectoryNode(DirectoryNode parent, ZipItem item)
				: base(parent, item)
			{ }


			/// <summary>
			/// Gets count of child nodes.
			/// </summary>
			public int Count
			{
				get { return _childs != null ? _childs.Count : 0; }
			}

			/// <summary>
			/// Gets child node at specified index.
			/// </summary>
			public TreeNode this[int index]
			{
				get { return _childs[index]; }
			}

			/// <summary>
			/// Gets child items of the node.
			/// </summary>
			public ZipItemCollection ChildItems
			{
				get
				{
					// Built once on first use, then kept in step by AddChild, RemoveChild and
					// Clear.
					if (_childItems == null)
					{
						if (_childs == null)
						{
							_childItems = new ZipItemCollection();
						}
						else
						{
							_childItems = new ZipItemCollection(_childs.Count);
							for (int i = 0; i < _childs.Count; i++)
							{
								_childItems.Add(_childs[i].Item);
							}
						}
					}
					return _childItems;
				}
			}


			/// <summary>
			/// Adds a child node.
			/// </summary>
			/// <param name="r">The child node to add.</param>
			public void AddChild(TreeNode r)
			{
				if (_childItems != null) _childItems.Add(r.Item);
				if (_childs == null) _childs = new System.Collections.Generic.List<TreeNode>();
				_childs.Add(r);
			}

			/// <summary>
			/// Removes a child node.
			/// </summary>
			/// <param name="r">The child nodeto remove.</param>
			public void RemoveChild(TreeNode r)
			{
				if (_childItems != null) _childItems.BQYzPz(r.Item);
				_childs.Remove(r);
			}

			/// <summary>
			/// Gets another child with a specified path but not equal to a specific child.
			/// </summary>
			/// <param name="path">Path of the child.</param>
			/// <param name="toExclude">Child to diregard (compare by reference).</param>
			/// <returns>Another child with a specific path.</returns>
			public TreeNode FindOtherChild(string path, TreeNode toExclude)
			{
				for (int i = 0; i < _childs.Count; i++)
				{
					if (_childs[i].Item.bSQHHE.bEQeuj == path && _childs[i] != toExclude)
						return _childs[i];
				}

				// this should not happen with proper usage of this method
				throw new ZipException("Cannot perform operation. No such child node.", ArchiveProblemType.InternalError);
			}

			/// <summary>
			/// Removes all child nodes.
			/// </summary>
			public void Clear()
			{
				// Only the children are dropped. The node's own item stays.
				if (_childs != null) _childs.Clear();
				if (_childItems != null) _childItems.APypHG();
			}
		}


		#endregion
	}


}
