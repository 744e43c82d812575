/*
 * Indexes archive items in two ways: as a tree of directory and file nodes, and as a dictionary
 * from each item's WH path to one node. When several items share a path, only one node is indexed
 * and duplicateFileIndex counts the extras, so a removal can promote a sibling in its place.
 * Adding an item whose parent directory is not yet indexed asks the archive to create that
 * directory first. Newer child timestamps are copied upward to ancestor directories. Each node
 * links back to its item through AE.HE, and directory nodes keep a lazily built ZipItemCollection
 * in step with their children.
 */
using System;
using System.Collections.Generic;

namespace Rebex.IO.Compression
{
	internal class KHR
	{
		ZYR zipArchive;
		FHR root;
		Dictionary<string, IndexNode> fileIndex; // definition
		/// <summary>
		/// A key present here with value n means n items beyond the indexed one share that path.
		/// </summary>
		Dictionary<string, int> duplicateFileIndex; // each item means number of occurences of the identically-named file

		public KHR(ZYR zipArchive)
		{
			this.zipArchive = zipArchive;
			fileIndex = new Dictionary<string, IndexNode>();
			duplicateFileIndex = new Dictionary<string, int>();
			// The root node stands for the empty path and never enters fileIndex.
			root = new FHR(null, zipArchive.U);
		}

		public void Clear()
		{
			fileIndex.Clear();
			duplicateFileIndex.Clear();
			root.Clear();
		}

		private void AddDuplicateFilename(string fileName)
		{
			// Starts the count at 1 for the first extra and adds one for each further extra.
			int dupeKey;
			if (duplicateFileIndex.TryGetValue(fileName, out dupeKey))
				duplicateFileIndex[fileName] = dupeKey + 1;
			else
				duplicateFileIndex[fileName] = 1;
		}

		public ZipItem AddIndexNode(YHR item)
		{
			FHR directory = FindParentForNew(item);

			IndexNode newNode;
			// Files always join the tree; if the path is already taken, the indexed node stays and
			// only the duplicate count grows.
			if (item.UY != ArchiveItemType.Directory)
			{
				newNode = new IFile(directory, new ZipItem(item));

				directory.Add(newNode);
				if (fileIndex.ContainsKey(item.WH))
				{
					AddDuplicateFilename(item.WH);
				}
				else
					fileIndex[item.WH] = newNode;
			}
			else if (fileIndex.TryGetValue(item.WH, out newNode))
			{
				// A directory replaces a same-named file in the index, and the file is counted as
				// the duplicate.
				if (!newNode.Item.IsDirectory)
				{
					newNode = new FHR(directory, new ZipItem(item));
					AddDuplicateFilename(item.WH);
					fileIndex[item.WH] = newNode;
					directory.Add(newNode);
				}
				else if (newNode.Item.AE.CY)
				{
					// An existing directory whose item has CY set makes the new entry be rejected
					// with null.
					return null;
				}
				else
				{
					// Otherwise the new item merges into the existing directory node instead of
					// adding a second node.
					item.HE = newNode;
					newNode.Item.CE(item);
				}
			}
			else
			{
				newNode = new FHR(directory, new ZipItem(item));
				fileIndex[item.WH] = newNode;
				directory.Add(newNode);
			}
			return newNode.Item;
		}

		private FHR FindParentForNew(YHR item)
		{
			// A node that already has a parent keeps that parent.
			if (item.HE != null &&
				item.HE.Parent != null)
				return item.HE.Parent;

			DateTime childTimestamp = item.VY;

			int lastSlash = item.WH.LastIndexOf('/');
			if (lastSlash < 0)
			{
				// Root's timestamp follows its newest direct child, or the first child added.
				if (root.ItemCount == 0 || root.Item.LastWriteTime < childTimestamp)
				{
					root.Item.AE.VY = childTimestamp;
				}
				return root;
			}
			else
			{
				// For 'a/b/c.txt' the last slash is at 3, so the parent key is 'a/b'.
				string parentPathNormalized = item.WH.Substring(0, lastSlash);
				IndexNode parentTry;
				if (this.fileIndex.TryGetValue(parentPathNormalized, out parentTry)
					&& !(parentTry is IFile)) // can be "folder/file" and "folder" item in TAR
				{
					FHR dir = (FHR)parentTry;

					// Walks up from the parent, copying the child's newer timestamp until it
					// reaches an ancestor with CY set or one already as new. A null timestamp
					// compares false, so it is overwritten.
					while (parentTry != null)
					{
						if (parentTry.Item.AE.CY)
							break;

						DateTime? ts = parentTry.Item.LastWriteTime;
						if (ts >= childTimestamp)
							break;

						parentTry.Item.AE.VY = childTimestamp;
						parentTry = parentTry.Parent;
					}
					return dir;
				}
				else
				{
					// A missing parent is created from the original-form path with the child's
					// timestamp and registered with the archive, and its node is returned.
					string parentPathOriginal = item.YH.Substring(0, lastSlash);
					YHR parent = zipArchive.D.Q(parentPathOriginal, new ZER(childTimestamp));

					zipArchive.HE(parent);

					return parent.HE as FHR;
				}
			}
		}

		private void ReplaceIndexNode(IndexNode node, string key)
		{
			IndexNode oldNode = fileIndex[key];
			int dupeCount;

			if (oldNode == node) // consider this file to be removed from global index
			{
				if (duplicateFileIndex.TryGetValue(key, out dupeCount))
				{
					// Promotes another same-named child of the same parent to the index; FindChild
					// throws if no such child exists.
					fileIndex[key] = node.Parent.FindChild(key, node);
					if (dupeCount == 1)
						duplicateFileIndex.Remove(key);
					else
						duplicateFileIndex[key] = dupeCount - 1;
				}
				else
				{
					fileIndex.Remove(key);
				}
			}
			else
			{
				// A duplicate that is not indexed only lowers the count; its key must be in
				// duplicateFileIndex, or the indexer throws KeyNotFoundException.
				int dupeCount2 = duplicateFileIndex[key];
				if (dupeCount2 == 1)
					duplicateFileIndex.Remove(key);
				else
					duplicateFileIndex[key] = dupeCount2 - 1;
			}
		}

		public void RemoveIndexNode(YHR item)
		{
			IndexNode node = item.HE;

			ReplaceIndexNode(node, item.WH);
			// Descendant keys are dropped first, then the Parent setter removes the node from its
			// parent's list.
			RemoveNodeReferenceIfStillRemains(node);

			node.Parent = null;
		}

		private void RemoveNodeReferenceIfStillRemains(IndexNode element)
		{
			FHR directory = element as FHR;
			if (directory != null)
			{
				for (int index = 0; index < directory.ItemCount; index++)
				{
					// Both dictionary entries are removed outright for every descendant, including
					// their duplicate counts.
					fileIndex.Remove(directory[index].Item.AE.WH);
					duplicateFileIndex.Remove(directory[index].Item.AE.WH);

					if (directory[index].Item.IsDirectory)
						RemoveNodeReferenceIfStillRemains(directory[index]);
				}
			}
		}

		public void SetMoveOrRename(YHR item)
		{
			IndexNode node = item.HE;

			// Re-registers the node and its descendants under their current WH paths before
			// reparenting.
			RemoveReference(node);

			node.Parent = FindParentForNew(item);
		}

		private void RemoveReference(IndexNode element)
		{
			string localPath = element.Item.AE.WH;

			if (fileIndex.ContainsKey(localPath))
			{
				AddDuplicateFilename(localPath);

				// When the path is already taken, the count grows and a directory takes over the
				// index entry; a file leaves the existing entry in place.
				if (element.Item.IsDirectory)
					fileIndex[localPath] = element;
			}
			else
			{
				fileIndex[localPath] = element;
			}

			FHR directory = element as FHR;
			if (directory != null)
			{
				for (int index = 0; index < directory.ItemCount; index++)
				{
					RemoveReference(directory[index]);
				}
			}
		}

		public ZipItemCollection GetTopLevelSubitems(string itemPath)
		{
			// Paths are normalized first, and an empty result means the root.
			string normalizedPath = BBR.J(zipArchive.N.Options, itemPath, false);

			if (normalizedPath.Length == 0)
				return root.Collection;

			IndexNode node;
			string key = BBR.A(zipArchive.N.Options, normalizedPath);
			// An unknown path throws ItemNotFound, and a path naming a file throws InvalidPath.
			if (!fileIndex.TryGetValue(key, out node))
				throw new ZipException(
					String.Format(Rebex.MG.U, MHR.ArchivePathNotFound, itemPath),
					ArchiveProblemType.ItemNotFound);

			FHR directory = node as FHR;
			if (directory == null)
				throw new ZipException(
					String.Format(Rebex.MG.U, MHR.PathNotDirectory, itemPath),
					ArchiveProblemType.InvalidPath);

			return directory.Collection;
		}

		public ZipItem GetItem(string itemPath)
		{
			itemPath = BBR.J(zipArchive.N.Options, itemPath, false);

			if (itemPath.Length == 0)
				return root.Item;

			IndexNode node;
			string key = BBR.A(zipArchive.N.Options, itemPath);
			if (fileIndex.TryGetValue(key, out node))
				return node.Item;

			// Unlike GetTopLevelSubitems, a missing path returns null rather than throwing.
			return null;
		}

		internal abstract class IndexNode
		{
			protected ZipItem item;
			protected FHR parent;

			public IndexNode(FHR parent, ZipItem item)
			{
				this.parent = parent;
				this.item = item;
				// Back-link from the item to its node, which AddIndexNode and RemoveIndexNode read
				// through HE.
				item.AE.HE = this;
			}

			public ZipItem Item
			{
				get { return item; }
			}

			public FHR Parent
			{
				get { return parent; }
				set
				{
					// Setting null detaches the node from its current parent, which must exist. A
					// non-null value moves the node, removing it from any old parent first.
					if (value == null)
						parent.Remove(this);
					else
					{
						if (parent != null)
							parent.Remove(this);
						value.Add(this);
					}

					parent = value;
				}
			}

			public override string ToString()
			{
				return item.ToString();
			}
		}

		internal class IFile : IndexNode
		{
			public IFile(FHR parent, ZipItem item)
				: base(parent, item)
			{
			}
		}

		internal class FHR : IndexNode
		{
			private List<IndexNode> _items;
			private ZipItemCollection _collection;

			public FHR(FHR parent, ZipItem item)
				: base(parent, item)
			{
			}

			public int ItemCount
			{
				get
				{
					if (_items != null)
						return _items.Count;
					else
						return 0;
				}
			}

			public IndexNode this[int index]
			{
				get { return _items[index]; }
			}

			public ZipItemCollection Collection
			{
				get
				{
					// Built once on first use, after which Add and Remove keep it in step.
					if (_collection == null)
					{
						if (_items == null)
							_collection = new ZipItemCollection();
						else
						{
							_collection = new ZipItemCollection(_items.Count);
							for (int i = 0; i < _items.Count; i++)
								_collection.UE(_items[i].Item);
						}
					}
					return _collection;
				}
			}

			public void Add(IndexNode node)
			{
				if (_collection != null)
					_collection.UE(node.Item);

				if (_items == null)
					_items = new List<IndexNode>();

				_items.Add(node);
			}

			public void Remove(IndexNode node)
			{
				if (_collection != null)
					_collection.NE(node.Item);

				_items.Remove(node);
			}

			public IndexNode FindChild(string name, IndexNode exclude)
			{
				// Returns the first same-named child other than exclude.
				for (int i = 0; i < _items.Count; i++)
				{
					if (_items[i].Item.AE.WH == name)
					{
						if (_items[i] != exclude)
							return _items[i];
					}
				}
				throw new ZipException("Cannot perform operation. No such child node.", ArchiveProblemType.InternalError);
			}

			public void Clear()
			{
				if (_items != null)
					_items.Clear();

				if (_collection != null)
					_collection.VE();
			}
		}
	}
}
