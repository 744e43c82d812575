using System;
using System.Collections.Generic;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// A tree of entry nodes with lookup by UD path. items holds one node per path, and further
	/// nodes with the same path are only counted in duplicates. For example, two "a/b.txt" files
	/// give one items entry and duplicates["a/b.txt"] = 1.
	/// </summary>
	internal class UNB
	{
		private KNB archive;
		private TNB root;
		private Dictionary<string, RNB> items;  // <xml, item>

		/// <summary>
		/// A missing key means no duplicates, and a stored count is never below 1.
		/// </summary>
		private Dictionary<string, int> duplicates;  // duplicate counts by name

		/// <summary>
		/// Initializes a new instance of <see cref="UNB"/>.
		/// </summary>
		/// <param name="archive">Archive.</param>
		public UNB(KNB archive)
		{
			this.archive = archive;
			items = new Dictionary<string, RNB>();
			duplicates = new Dictionary<string, int>();
			root = new TNB(null, archive.M);
		}

		/// <summary>
		/// Clears the tree.
		/// </summary>
		public void E()
		{
			items.Clear();
			duplicates.Clear();
			root.O();
		}

		/// <summary>
		/// Duplicate name.
		/// </summary>
		/// <param name="name"></param>
		private void AddDuplicate(string name)
		{
			int symb;
			if (duplicates.TryGetValue(name, out symb))
			{
				duplicates[name] = symb + 1;
			}
			else
			{
				duplicates[name] = 1;
			}
		}

		/// <summary>
		/// Adds an entry to the tree.
		/// </summary>
		public ZipItem I(ONB e)
		{
			RNB f;
			TNB parent = FindParent(e);

			if (e.JD != ArchiveItemType.Directory)
			{
				// A file whose path is already taken stays in the tree, but the earlier node keeps
				// the items slot.
				f = new SNB(parent, new ZipItem(e));
				parent.L(f);
				if (items.ContainsKey(e.UD))
				{
					AddDuplicate(e.UD);
				}
				else
				{
					items[e.UD] = f;
				}
			}
			else
			{
				RNB found;
				// directory
				if (items.TryGetValue(e.UD, out found))
				{
					if (found.E.IsDirectory)
					{
						// Duplicate directory
						if (found.E.FC.CD)
							return null;

						// A repeated directory reuses the existing node instead of adding a second
						// one.
						e.AB = found;
						found.E.GC(e);
						f = found;
					}
					else
					{
						// A directory takes over the items slot from a file with the same path,
						// and the file is counted as the duplicate.
						f = new TNB(parent, new ZipItem(e));
						AddDuplicate(e.UD);
						items[e.UD] = f;
						parent.L(f);
					}
				}
				else
				{
					f = new TNB(parent, new ZipItem(e));
					items[e.UD] = f;
					parent.L(f);
				}
			}
			return f.E;
		}


		/// <summary>
		/// Finds the parent directory of an entry and updates its last write time.
		/// </summary>
		private TNB FindParent(ONB e)
		{
			// An entry that is already attached keeps its current parent.
			if (e.AB != null)
			{
				if (e.AB.H != null)
					return e.AB.H;
			}

			DateTime mtime = e.ND;

			int lastSlash = e.UD.LastIndexOf('/');
			if (lastSlash < 0) // We have no parent dir.. Update root itself
			{
				// The root takes the newest child time, or the first child's time while it is
				// empty.
				if (root.I == 0 || root.E.LastWriteTime < mtime)
					root.E.FC.ND = mtime;

				return root;
			}
			else // Has parent dir, update.
			{
				RNB found;
				string parentDir = e.UD.Substring(0, lastSlash);

				// A file with the parent's path does not count, so the parent directory is created
				// instead.
				if (items.TryGetValue(parentDir, out found) && !(found is UNB.SNB))
				{
					// Change the item present..
					TNB foundDir = (TNB)found;
					// The time propagates upward until an ancestor is already as new, or its entry
					// has CD set.
					while (found != null)
					{
						if (found.E.FC.CD)
							break; // duplicate entry

						if (found.E.LastWriteTime >= mtime)
							break; // Directory is modified later

						found.E.FC.ND = mtime; // Update WriteTime

						found = found.H;
					}
					return foundDir;
				}
				else // We do not have this directory in tree.
				{
					// Create it
					string xmltop = e.SD.Substring(0, lastSlash);
					ONB eparent = archive.L.J(xmltop, new NLB(mtime));
					ZipItem si = archive.Z(eparent);
					return eparent.AB as TNB;
				}
			}
		}

		/// <summary>
		/// Removes the name of a node from the lookup tables.
		/// </summary>
		/// <param name="f"></param>
		/// <param name="xml"></param>
		private void RemoveName(RNB f, string xml)
		{
			// The path must be registered, because the indexer throws otherwise.
			RNB pfound = items[xml];

			if (pfound == f)
			{
				int symb;
				if (duplicates.TryGetValue(xml, out symb))
				{
					// When the registered node goes, a same-named sibling takes its slot. N throws
					// if f's parent holds none.
					items[xml] = f.H.N(xml, f);
					if (symb == 1)
					{
						duplicates.Remove(xml);
					}
					else
					{
						duplicates[xml] = symb - 1;
					}
				}
				else
				{
					items.Remove(xml);
				}
			}
			else
			{
				int symb = duplicates[xml];
				if (symb == 1)
				{
					duplicates.Remove(xml);
				}
				else
				{
					duplicates[xml] = symb - 1;
				}
			}
		}

		/// <summary>
		/// Removes an entry from the tree.
		/// </summary>
		/// <param name="e"></param>
		public void M(ONB e)
		{
			RNB f = e.AB;

			RemoveName(f, e.UD);
			RemoveChildren(f);
			f.H = null;
		}

		/// <summary>
		/// Removes the names of all descendants of a node from the lookup tables.
		/// </summary>
		/// <param name="found"></param>
		private void RemoveChildren(RNB found)
		{
			TNB folder = found as TNB;
			if (folder != null)
			{
				// directory, process its children recursively
				for (int i = 0; i < folder.I; i++)
				{
					// Descendant paths are dropped together with their whole duplicate count, not
					// decremented.
					items.Remove(folder[i].E.FC.UD);
					duplicates.Remove(folder[i].E.FC.UD);
					if (folder[i].E.IsDirectory)
					{
						RemoveChildren(folder[i]);
					}
				}
			}
		}

		/// <summary>
		/// Adds a moved entry back to the tree.
		/// </summary>
		/// <param name="e"></param>
		public void O(ONB e)
		{
			RNB f = e.AB;

			// M has cleared f.H, so FindParent does not return the old parent.
			AddNames(f);       // register the names first

			f.H = FindParent(e);
		}

		/// <summary>
		/// Adds the names of a node and its descendants to the lookup tables.
		/// </summary>
		/// <param name="found"></param>
		private void AddNames(RNB found)
		{
			string xml = found.E.FC.UD;
			if (items.ContainsKey(xml))
			{
				AddDuplicate(xml);
				// As in I, a directory takes the slot from an existing node with the same path.
				if (found.E.IsDirectory)
				{
					items[xml] = found;
				}
			}
			else
			{
				items[xml] = found;
			}

			TNB folder = found as TNB;
			if (folder != null)
			{
				// directory, process its children recursively
				for (int i = 0; i < folder.I; i++)
				{
					AddNames(folder[i]);
				}
			}
		}

		/// <summary>
		/// Gets the items of the specified directory.
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public ZipItemCollection R(string path)
		{
			string name = QLB.E(archive.Q.Options, path, false);

			if (name.Length == 0)
				return root.J;

			RNB found;
			if (!items.TryGetValue(QLB.D(archive.Q.Options, name), out found))
				throw new ZipException(string.Format(ZipArchive.EC, global::A.IOB.B(18389), path), ArchiveProblemType.ItemNotFound);

			TNB folder = found as TNB;
			if (folder == null)
				throw new ZipException(string.Format(ZipArchive.EC, global::A.IOB.B(32045), path), ArchiveProblemType.InvalidPath);

			return folder.J;
		}

		/// <summary>
		/// Gets the item at the specified path.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public ZipItem T(string name)
		{
			name = QLB.E(archive.Q.Options, name, false);

			if (name.Length == 0)
				return root.E;

			RNB found;
			if (!items.TryGetValue(QLB.D(archive.Q.Options, name), out found))
				return null;

			return found.E;
		}

		#region RNB classes

		/// <summary>
		/// RNB
		/// </summary>
		internal abstract class RNB
		{
			protected ZipItem item;
			protected TNB parent;

			/// <summary>
			/// Creates a node for the specified item.
			/// </summary>
			/// <param name="parent"></param>
			/// <param name="e"></param>
			public RNB(TNB parent, ZipItem e)
			{
				this.parent = parent;
				item = e;
				// This back-reference from the entry to its node is what FindParent, M and O rely
				// on.
				e.FC.AB = this;
			}

			/// <summary>
			/// Gets the referenced item.
			/// </summary>
			public ZipItem E { get { return item; } }

			/// <summary>
			/// Gets or sets parent node.
			/// </summary>
			public TNB H
			{
				get
				{
					return parent;
				}
				set
				{
					// Setting null requires a current parent.
					if (value == null)
					{
						parent.M(this);
					}
					else
					{
						// The node is detached from the old parent before it is appended to the
						// new one.
						if (parent != null)
							parent.M(this);
						value.L(this);
					}
					parent = value;
				}
			}

			/// <summary>
			/// String representation
			/// </summary>
			/// <returns></returns>
			public override string ToString()
			{
				return item.ToString();
			}
		}


		/// <summary>
		/// SNB
		/// </summary>
		internal class SNB : RNB
		{
			/// <summary>
			/// Creates a file node.
			/// </summary>
			/// <param name="parent"></param>
			/// <param name="e"></param>
			public SNB(TNB parent, ZipItem e) : base(parent, e) { }
		}


		/// <summary>
		/// TNB
		/// </summary>
		internal class TNB : RNB
		{
			/// <summary>
			/// Child nodes.
			/// </summary>
			private List<RNB> children;

			private ZipItemCollection collection;


			/// <summary>
			/// Creates a directory node.
			/// </summary>
			/// <param name="parent"></param>
			/// <param name="e"></param>
			public TNB(TNB parent, ZipItem e) : base(parent, e) { }


			/// <summary>
			/// Gets number of items in this instance.
			/// </summary>
			public int I
			{
				get
				{
					if (children != null)
						return children.Count;
					return 0;
				}
			}

			/// <summary>
			/// Gets RNB at the specified index.
			/// </summary>
			/// <param name="index">Index.</param>
			public RNB this[int index]
			{
				get { return children[index]; }
			}

			/// <summary>
			/// Gets the collection of child items.
			/// </summary>
			public ZipItemCollection J
			{
				get
				{
					// Built on first use and kept in step afterwards by L, M and O.
					if (collection == null)
					{
						if (children == null)
						{
							collection = new ZipItemCollection();
						}
						else
						{
							collection = new ZipItemCollection(children.Count);
							for (int i = 0; i < children.Count; i++)
							{
								collection.OB(children[i].E);
							}
						}
					}
					return collection;
				}
			}

			/// <summary>
			/// Adds a child node.
			/// </summary>
			/// <param name="f"></param>
			public void L(RNB f)
			{
				if (collection != null)
				{
					collection.OB(f.E);
				}
				if (children == null)
				{
					children = new List<RNB>();
				}
				children.Add(f);
			}

			/// <summary>
			/// Removes a child node.
			/// </summary>
			/// <param name="f"></param>
			public void M(RNB f)
			{
				if (collection != null)
				{
					collection.RB(f.E);
				}
				children.Remove(f);
			}

			/// <summary>
			/// Finds another child node with the same name.
			/// </summary>
			/// <param name="xml"></param>
			/// <param name="item"></param>
			/// <returns></returns>
			public RNB N(string xml, RNB item)
			{
				for (int i = 0; i < children.Count; i++)
				{
					if (children[i].E.FC.UD == xml)
					{
						if (!object.ReferenceEquals(children[i], item))
							return children[i];
					}
				}
				throw new ZipException(global::A.IOB.B(32126), ArchiveProblemType.InternalError);
			}

			/// <summary>
			/// Removes all child nodes.
			/// </summary>
			public void O()
			{
				if (children != null)
					children.Clear();
				if (collection != null)
					collection.SB();
			}
		}

		#endregion

	}
}
