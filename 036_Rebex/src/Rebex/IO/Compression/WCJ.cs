/*
 * Indexes archive items as a tree of directory and file nodes backed by a full-path lookup table,
 * and also holds shared error message texts. WCJ.B places each item under its parent directory,
 * creating missing parents through the archive object and moving ancestor timestamps forward. U
 * detaches a subtree from the index, and KV reattaches it. m_fullNodes binds one node per full
 * path, while m_homonyms counts the additional items sharing that path, so removal and restoration
 * must keep both tables consistent. EV and TV answer path queries against the same table and use
 * the root node for an empty path.
 */
namespace Rebex.IO.Compression
{
	using System;
	using System.Collections.Generic;

	internal class WCJ
	{
		private XGJ m_archFile;
		private TCJ m_rootChild;
		/// <summary>
		/// When paths repeat, the bound node is a directory if one exists; otherwise it is the
		/// first item added.
		/// </summary>
		private Dictionary<string, VCJ> m_fullNodes;
		/// <summary>
		/// Counts the extra items sharing a path beyond the bound one. A missing key means the path
		/// has no duplicates.
		/// </summary>
		private Dictionary<string, int> m_homonyms;
		public WCJ(XGJ archFile)
		{
			m_archFile = archFile;
			m_fullNodes = new Dictionary<string, VCJ>();
			m_homonyms = new Dictionary<string, int>();
			// The root node wraps archFile.O and has no parent.
			m_rootChild = new TCJ(null, archFile.O);
		}
		/// <summary>
		/// Empties both tables and the root's children list and cached collection. Nodes below the
		/// root are not visited.
		/// </summary>
		public void Q()
		{
			m_fullNodes.Clear();
			m_homonyms.Clear();
			m_rootChild.KV();
		}
		private void AddHomonym(string path)
		{
			if (m_homonyms.TryGetValue(path, out int count))
				m_homonyms[path] = count + 1;
			else
				m_homonyms[path] = 1;
		}
		/// <summary>
		/// Creates or reuses a node for itemInfo and returns its ZipItem. It returns null when a
		/// directory node with the same path already exists and that node's info has PT set, in
		/// which case the new info is dropped.
		/// </summary>
		public ZipItem B(AGJ itemInfo)
		{
			VCJ node;
			TCJ dir = FindDescriptorCreateParentDirs(itemInfo);
			if (itemInfo.KW == ArchiveItemType.Directory)
			{
				if (m_fullNodes.TryGetValue(itemInfo.QW, out node))
				{
					if (node.Q.IsDirectory)
					{
						if (node.Q.BV.PT)
							return null;

						// The existing directory node is reused: the new info is bound to it and
						// substituted into its item, and the returned item is the existing one.
						itemInfo.GV = node;  // bind it
						node.Q.RV(itemInfo);  // substitute
					}
					else
					{
						// A file already holds this path. The directory gets its own node and
						// takes over the index entry, and the path's homonym count rises by one.
						node = new TCJ(dir, new ZipItem(itemInfo));
						AddHomonym(itemInfo.QW);
						m_fullNodes[itemInfo.QW] = node;
						dir.I(node);

					}
				}
				else
				{
					node = new TCJ(dir, new ZipItem(itemInfo));
					m_fullNodes[itemInfo.QW] = node;
					dir.I(node);
				}
			}
			else
			{
				// Each file gets a fresh node. An already indexed path only raises the homonym
				// count and leaves the earlier node bound.
				node = new ECJ(dir, new ZipItem(itemInfo));
				dir.I(node);

				if (m_fullNodes.ContainsKey(itemInfo.QW))
				{
					AddHomonym(itemInfo.QW);
				}
				else
				{
					m_fullNodes[itemInfo.QW] = node;
				}
			}

			return node.Q;
		}
		/// <summary>
		/// Returns the directory node that should hold arch and raises ancestor WW values so none
		/// is older than arch.WW. An item already bound to a node with a parent simply reuses that
		/// parent.
		/// </summary>
		private TCJ FindDescriptorCreateParentDirs(AGJ arch)
		{
			VCJ pn;

			if (arch.GV != null && arch.GV.M != null)
			{
				return arch.GV.M;
			}

			DateTime tsDir = arch.WW;
			int slash = arch.QW.LastIndexOf('/');
			// No slash means the item is top-level. The root's WW is only moved forward while it
			// has children; with no children it is set outright.
			if (slash < 0)
			{
				if (m_rootChild.B != 0)
				{
					if (m_rootChild.Q.LastWriteTime < tsDir)
						m_rootChild.Q.BV.WW = tsDir;
				}
				else
				{
					m_rootChild.Q.BV.WW = tsDir;
				}
				return m_rootChild;
			}

			// For example, 'a/b/c.txt' gives the parent path 'a/b'.
			string parent = arch.QW.Substring(0, slash);

			if (m_fullNodes.TryGetValue(parent, out pn) && !(pn is ECJ))
			{
				var parentDir = (TCJ)pn;

				// Walks upward, setting WW to tsDir, and stops at the first ancestor with PT set
				// or a timestamp at or after tsDir. For example, ancestors dated 5 under a new
				// item dated 9 become 9 until one dated 10 is reached.
				do
				{
					if (pn.Q.BV.PT)
						break;

					if (pn.Q.LastWriteTime >= tsDir)
						break;

					pn.Q.BV.WW = tsDir;
					pn = pn.M;  // go to parent
				} while (pn != null);

				return parentDir;
			}
			else  // create parent directory
			{
				// The slash index comes from QW but is applied to GW, so the two must have their
				// last '/' in the same place. The new parent is registered through m_archFile, and
				// its bound node is returned.
				string parentExt = arch.GW.Substring(0, slash);

				AGJ newparent = m_archFile.U.N(parentExt, new XYJ(tsDir));

				ZipItem zeparent = m_archFile.GV(newparent);

				return newparent.GV as TCJ;
			}
		}

		/// <summary>
		/// If nd is the bound node for path and homonyms exist, a sibling with the same path
		/// becomes bound instead. If nd is only a homonym, just the count drops. With no homonyms,
		/// the entry is removed.
		/// </summary>
		private void ImpUnbindNode(VCJ nd, string path)
		{
			VCJ node = m_fullNodes[path];

			if (node == nd)
			{
				if (m_homonyms.TryGetValue(path, out int count))
				{
					// Only nd's siblings are searched, and O throws InternalError when none of
					// them other than nd has this path.
					m_fullNodes[path] = nd.M.O(path, nd);  // exchange for child node
					if (count == 1)
						m_homonyms.Remove(path);
					else
						m_homonyms[path] = count - 1;
				}
				else
				{
					m_fullNodes.Remove(path);
				}
			}
			else
			{
				// nd is not the bound node here, so the path must already have a homonym count.
				int count = m_homonyms[path];
				if (count == 1)
					m_homonyms.Remove(path);
				else
					m_homonyms[path] = count - 1;
			}
		}

		/// <summary>
		/// Unbinds the item's path and clears the index entries of all descendants. Setting M to
		/// null then removes the node from its parent, but its own children stay attached, so KV
		/// can restore the subtree later.
		/// </summary>
		public void U(AGJ itemInfo)
		{
			VCJ itemNode = itemInfo.GV;
			ImpUnbindNode(itemNode, itemInfo.QW);

			RecieveFarewellRecursively(itemNode);
			itemNode.M = null;
		}
		/// <summary>
		/// Descendant paths are deleted outright from both tables, homonym counts included, and no
		/// other item with the same path is rebound.
		/// </summary>
		private void RecieveFarewellRecursively(VCJ ivnd)
		{
			// Remove bind of children
			if (ivnd is TCJ nd)
			{
				for (int i = 0; i < nd.B; ++i)
				{
					m_fullNodes.Remove(nd[i].Q.BV.QW);
					m_homonyms.Remove(nd[i].Q.BV.QW);

					if (nd[i].Q.IsDirectory)
						RecieveFarewellRecursively(nd[i]);
				}
			}
		}
		/// <summary>
		/// Reverses U: it re-indexes the node and its whole subtree, then hangs the node under the
		/// parent found or created from its path.
		/// </summary>
		public void KV(AGJ itemInfo)
		{
			VCJ item = itemInfo.GV;
			RestoreItemRecursively(item);

			item.M = FindDescriptorCreateParentDirs(itemInfo);
		}
		private void RestoreItemRecursively(VCJ node)
		{
			string path = node.Q.BV.QW;

			// A directory replaces the existing binding; a file only adds a homonym.
			if (m_fullNodes.ContainsKey(path))  // if key already exists, let's add HomonymId
			{
				AddHomonym(path);

				if (node.Q.IsDirectory)  // overwrite bind directory
					m_fullNodes[path] = node;
			}
			else
			{
				m_fullNodes[path] = node;
			}

			if (node is TCJ nd)
			{
				for (int i = 0; i < nd.B; ++i)
				{
					RestoreItemRecursively(nd[i]);
				}
			}
		}

		/// <summary>
		/// Returns the child collection of the directory at itemPath, or the root's collection for
		/// an empty normalised path. It throws ItemNotFound for an unknown path and InvalidPath
		/// when the path names a file.
		/// </summary>
		public ZipItemCollection EV(string itemPath)
		{
			string path = ZYJ.Q(m_archFile.EV.Options, itemPath, false);

			if (path.Length == 0)
				return m_rootChild.N;
			else
			{
				// The path goes through ZYJ.Q and then ZYJ.C before the lookup, matching the key
				// form used by the table.
				if (!m_fullNodes.TryGetValue(ZYJ.C(m_archFile.EV.Options, path), out VCJ ivnd))
				{
					throw new ZipException(Rebex.KN.VV(GCJ.VE, itemPath), ArchiveProblemType.ItemNotFound);
				}
				if (!(ivnd is TCJ realNd))
				{
					throw new ZipException(Rebex.KN.VV(GCJ.TE, itemPath), ArchiveProblemType.InvalidPath);
				}

				return realNd.N;
			}
		}

		/// <summary>
		/// Uses the same lookup as EV but returns the bound item itself, or null when nothing is
		/// found. For duplicate paths, only the bound item is reachable.
		/// </summary>
		public ZipItem TV(string itemPath)
		{
			itemPath = ZYJ.Q(m_archFile.EV.Options, itemPath, false);

			if (itemPath.Length == 0)
				return m_rootChild.Q;

			if (!m_fullNodes.TryGetValue(ZYJ.C(m_archFile.EV.Options, itemPath), out VCJ itemByPath))
				return null;

			return itemByPath.Q;
		}
		/// <summary>
		/// A tree node pairing a ZipItem with its parent directory node. Constructing one binds the
		/// item's info back to the node through GV.
		/// </summary>
		internal abstract class VCJ
		{
			protected ZipItem m_item;
			protected TCJ m_parent;
			/// <summary>
			/// The constructor does not add the node to parent's children, so callers follow it
			/// with parent.I.
			/// </summary>
			public VCJ(TCJ parent, ZipItem item)
			{
				m_parent = parent;
				m_item = item;
				item.BV.GV = this;
			}
			public ZipItem Q
			{
				get
				{
					return m_item;
				}
			}
			public TCJ M
			{
				get
				{
					return m_parent;
				}
				// Setting null requires a current parent. A non-null value first removes the node
				// from any old parent, so the node is not left in two children lists.
				set
				{
					if (value == null)
						m_parent.U(this);
					else
					{
						if (m_parent != null)
							m_parent.U(this);
						value.I(this);
					}

					m_parent = value;
				}
			}
			public override string ToString()
			{
				return m_item.ToString();
			}
		}
		/// <summary>
		/// File node; it has no children of its own.
		/// </summary>
		internal class ECJ : VCJ
		{
			public ECJ(TCJ parent, ZipItem item)
				: base(parent, item)
			{ }
		}
		/// <summary>
		/// Directory node whose children list and item collection are both created only when first
		/// needed.
		/// </summary>
		internal class TCJ : VCJ
		{
			private List<VCJ> m_children;
			private ZipItemCollection m_collection;
			public TCJ(TCJ parent, ZipItem item)
				: base(parent, item)
			{ }
			public int B
			{
				get
				{
					if (m_children != null)
						return m_children.Count;
					return 0;
				}
			}
			[System.Runtime.CompilerServices.IndexerName("Q")]
			public VCJ this[int index]
			{
				get
				{
					return m_children[index];
				}
			}
			public ZipItemCollection N
			{
				get
				{
					if (m_collection == null)
					{
						if (m_children == null)
						{
							m_collection = new ZipItemCollection();
						}
						else
						{
							m_collection = new ZipItemCollection(m_children.Count);
							for (int i = 0; i < m_children.Count; ++i)
							{
								m_collection.KE(m_children[i].Q);
							}
						}
					}
					return m_collection;
				}
			}
			/// <summary>
			/// Does not check for duplicates, and adding the same child twice lists it twice.
			/// </summary>
			public void I(VCJ child)
			{
				if (m_collection != null)
				{
					m_collection.KE(child.Q);
				}

				if (m_children == null)
				{
					m_children = new List<VCJ>();
				}
				m_children.Add(child);
			}

			/// <summary>
			/// Expects the child to have been added earlier through I, because the children list
			/// must already exist.
			/// </summary>
			public void U(VCJ child)
			{
				if (m_collection != null)
				{
					m_collection.TE(child.Q);
				}

				m_children.Remove(child);
			}
			/// <summary>
			/// Returns the first child other than except whose QW equals path, using ordinal
			/// comparison. It throws InternalError when there is none.
			/// </summary>
			public VCJ O(string path, VCJ except)
			{
				for (int i = 0; i < m_children.Count; ++i)
				{
					if (m_children[i].Q.BV.QW == path)
					{
						if (m_children[i] != except)
						{
							return m_children[i];
						}
					}
				}
				throw new ZipException("Cannot perform operation. No such child node.", ArchiveProblemType.InternalError);
			}
			/// <summary>
			/// Keeps the collection object and empties it, so references already handed out by N
			/// see the cleared state.
			/// </summary>
			public void KV()
			{
				if (m_children != null)
				{
					m_children.Clear();
				}

				if (m_collection != null)
				{
					m_collection.WE();
				}
			}
		}
	}

	/// <summary>
	/// Message texts for archive exceptions. Entries containing '{0}' take one argument; for
	/// example, WCJ.EV passes the item path to VE and TE.
	/// </summary>
	internal sealed class GCJ
	{
		/// <summary>
		/// The private constructor stops instances from being created, so only the constants are
		/// used.
		/// </summary>
		private GCJ() { }

		//misc
		public const string D = "ZipArchive object was already disposed.";
		public const string J = "Another operation is pending.";
		public const string L = "Cannot retrieve link target, because another operation is pending.";
		public const string C = "Cannot close the archive with 'Auto' action, because another operation is pending.";
		public const string Q = "Cannot close the archive with 'Shrink' action, because another operation is pending.";
		public const string M = "Collection is read-only.";

		// name
		public const string B = "Name cannot be null.";
		public const string N = "Name cannot be empty.";
		public const string I = "Name contains invalid character.";

		// decryption problems
		public const string U = "Specified password is incorrect or encrypted data is corrupted.";
		public const string O = "Specified password cannot be encoded using the current charset. Use only English letters, numbers and ASCII special characters like !@#$%. Alternatively, you can set Options.PasswordEncoding to handle encoding issue, but other programs would probably not be able to decrypt the file.";

		// inflating stream problems
		public const string KV = "Invalid or corrupted ZIP archive.";
		public const string VV = "Corrupted extra field in ZIP item header.";
		public const string EV = "Compressed data is corrupted.";
		public const string TV = "Compressed data doesn't end properly or stored compressed length is invalid.";
		public const string WV = "Compressed data doesn't end properly or stored uncompressed length is invalid.";

		//property setting
		public const string DV = "Cannot set the {0} property because the ZIP archive is not open for writing.";
		public const string JV = "Cannot set the {0} property because the item is deleted.";
		public const string YV = "Cannot set the {0} property of the root directory.";
		public const string LV = "Cannot set the {0} property because another operation is pending.";

		// extract method
		public const string GV = "Cannot extract directory to a stream ('{0}'). Use the ZipArchive.Extract method instead.";
		public const string CV = "Cannot extract directory to a byte array ('{0}'). Use the ZipArchive.Extract method instead.";
		public const string QV = "Cannot extract directory to a file ('{0}'). Use the ZipArchive.Extract method instead.";

		public const string HV = "Cannot extract item other than file to a stream ('{0}').";
		public const string FV = "Cannot extract item other than file to a byte array ('{0}').";
		public const string MV = "Cannot extract item other than file to a file ('{0}').";

		// delete
		public const string BV = "Cannot delete file because it is a directory ('{0}').";
		public const string SV = "Cannot delete file because it is not a file ('{0}').";

		// directory methods
		public const string RV = "Cannot add the file that represents the ZIP archive itself.";
		public const string PV = "Cannot add files because the ZIP archive is not open for writing.";
		public const string NV = "Cannot create directory because the ZIP archive is not open for writing.";
		public const string XV = "Cannot delete items because the ZIP archive is not open for writing.";
		public const string UV = "Cannot open stream from a directory item.";
		public const string ZV = "Cannot open stream from an item other than file.";
		public const string AV = "Cannot rename root directory.";

		public const string OV = "Cannot move or rename items because the ZIP archive is not open for writing.";

		// outgoing stream problems
		public const string KE = "Cannot save the ZIP archive because it is not open for writing.";

		// exceptions
		public const string VE = "Could not find a part of the archive path ('{0}').";
		public const string EE = "Could not find a part of the external path ('{0}').";
		public const string TE = "Specified path is not a directory '{0}'.";

		// streams
		public const string WE = "Output stream is not opened for writing.";
		public const string DE = "Input stream is not opened for reading.";
		public const string JE = "Item is already deleted.";

		public const string YE = "File is too large.";

		public const string LE = "ActionOnExistingFiles '{0}' is not allowed when using non-file streams.";

		public const string GE = "Multidisk archives are not supported.";

		public const string CE = "This file uses PKWARE's proprietary encryption algorithm.";

	}
}
