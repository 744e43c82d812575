/*
 * Keeps an in-memory directory tree of archive entries. It also keeps a path-keyed dictionary for
 * lookup. J inserts an entry under a parent and creates or timestamps ancestor directories on the
 * way. Q detaches an entry's subtree and PH re-attaches it, so a move is Q followed by PH. When
 * several entries share a path, nodes keeps one registered node per path and duplicates counts the
 * others. RemoveNode and AddNodes keep these two dictionaries consistent. CH and GH resolve user
 * paths through AUW normalisation.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Rebex.IO.Compression
{
	internal class SMW
    {
        /// <summary>
        /// Source of the root item, of the option set used for path normalisation, and of the
        /// factory that creates missing parent directories.
        /// </summary>
        private RMW archive;
        private BMW root;
        /// <summary>
        /// Maps each entry path (NV) to the node that lookups return. Only one node per path is
        /// registered, even when there are duplicates.
        /// </summary>
        private Dictionary <string, OMW> nodes;
        /// <summary>
        /// Counts how many extra nodes share a path beyond the one registered in nodes. A path
        /// absent here has no duplicates.
        /// </summary>
        private Dictionary <string, int> duplicates;

        public SMW(RMW archive)
        {
            this.archive = archive;
            this.nodes = new Dictionary <string, OMW>();
            this.duplicates = new Dictionary <string, int>();
            // The root is a directory node with no parent, built from the archive's D item.
            this.root = new BMW(null, archive.D);
        }

        /// <summary>
        /// Resets the tree to an empty root by clearing both dictionaries and the root's children.
        /// </summary>
        public void N()
        {
            this.nodes.Clear();
            this.duplicates.Clear();
            this.root.PH();
        }

        /// <summary>
        /// First call for a path stores 1, and each later call adds 1, so the value is the number
        /// of extra nodes.
        /// </summary>
        private void AddDuplicate(string path)
        {
            int count;
            if (this.duplicates.TryGetValue(path, out count))
            {
                this.duplicates[path] = count + 1;
                return;
            }
            this.duplicates[path] = 1;
        }

        /// <summary>
        /// Inserts an entry into the tree and returns its ZipItem. It returns null only when the
        /// path is already held by a directory whose header flag IG is set.
        /// </summary>
        public ZipItem J(NMW entry)
        {
            OMW node;
            BMW parent = this.GetParent(entry);
            // Files always get a new leaf under their parent. Only the first file with a given
            // path is registered, and later ones just raise the duplicate count.
            if (entry.HV != ArchiveItemType.Directory)
            {
                node = new JMW(parent, new ZipItem(entry));
                parent.I(node);
                if (this.nodes.ContainsKey(entry.NV))
                {
                    this.AddDuplicate(entry.NV);
                }
                else
                {
                    this.nodes[entry.NV] = node;
                }
            }
            else if (this.nodes.TryGetValue(entry.NV, out node))
            {
                // A directory path already registered as a file: the directory takes over the
                // registration and the file becomes a counted duplicate.
                if (!node.N.IsDirectory)
                {
                    node = new BMW(parent, new ZipItem(entry));
                    this.AddDuplicate(entry.NV);
                    this.nodes[entry.NV] = node;
                    parent.I(node);
                }
                else
                {
                    if (node.N.JH.IG)
                    {
                        return null;
                    }
                    // Same path as an existing directory: no new node is made. The entry is bound
                    // to the existing node and merged into its item through SH.
                    entry.MH = node;
                    node.N.SH(entry);
                }
            }
            else
            {
                node = new BMW(parent, new ZipItem(entry));
                this.nodes[entry.NV] = node;
                parent.I(node);
            }
            return node.N;
        }

        /// <summary>
        /// Finds or creates the directory node that should hold entry. Along the way it raises the
        /// timestamps of ancestors that are older than the entry.
        /// </summary>
        private BMW GetParent(NMW entry)
        {
            // An entry whose node is already attached keeps its current parent.
            if (entry.MH != null && entry.MH.O != null)
            {
                return entry.MH.O;
            }
            DateTime timestamp = entry.LV;
            int separator = entry.NV.LastIndexOf('/');
            // No '/' means the entry sits at the root. The root timestamp takes the entry's time
            // if the root is still empty or its time is older. If the root has children and no
            // time set, it is left alone.
            if (separator < 0)
            {
                bool update = this.root.J == 0;
                if (!update)
                {
                    DateTime? lastWriteTime = this.root.N.LastWriteTime;
                    update = lastWriteTime.HasValue && lastWriteTime.GetValueOrDefault() < timestamp;
                }
                if (update)
                {
                    this.root.N.JH.LV = timestamp;
                }
                return this.root;
            }
            string key = entry.NV.Substring(0, separator);
            OMW parent;
            // The parent is missing, or the path is registered as a file. A directory entry is
            // then created through the archive and registered, and its node is returned.
            if (!this.nodes.TryGetValue(key, out parent) || parent is JMW)
            {
                // The prefix is cut from FV at the separator index found in NV, so both strings
                // are assumed to have the same length.
                string fullPath = entry.FV.Substring(0, separator);
                NMW item = this.archive.Q.B(fullPath, new RUW(timestamp));
                this.archive.MH(item);
                return item.MH as BMW;
            }
            BMW directory = (BMW)parent;
            // Walks up from the parent and sets each ancestor's time to the entry's time. It stops
            // at an IG-flagged item, at an ancestor that is already at least as new, or above the
            // root. Example: entry at 10:00, parent at 9:00 gets 10:00, grandparent at 11:00 stops
            // the walk.
            do
            {
                if (parent.N.JH.IG)
                {
                    break;
                }

                DateTime? lastWriteTime2 = parent.N.LastWriteTime;
                // An unset LastWriteTime gives null here, which is not true, so such ancestors are
                // updated.
                if ((lastWriteTime2.HasValue ? new bool?(lastWriteTime2.GetValueOrDefault() >= timestamp) : null) == true)
                {
                    break;
                }

                parent.N.JH.LV = timestamp;
                parent = parent.O;
            }
            while (parent != null);
            return directory;
        }

        /// <summary>
        /// Drops one node's claim on path. Both nodes[path] and, for unregistered nodes,
        /// duplicates[path] must exist.
        /// </summary>
        private void RemoveNode(OMW node, string path)
        {
            OMW registered = this.nodes[path];
            int count;
            if (ReferenceEquals(registered, node))
            {
                // The registered node has duplicates, so another sibling with the same path is
                // promoted into nodes. D searches only this node's parent, so the duplicate must
                // live there. This is why Q runs this before detaching the node.
                if (this.duplicates.TryGetValue(path, out count))
                {
                    this.nodes[path] = node.O.D(path, node);
                    if (count == 1)
                    {
                        this.duplicates.Remove(path);
                        return;
                    }
                    this.duplicates[path] = count - 1;
                    return;
                }
                this.nodes.Remove(path);
                return;
            }
            else
            {
                // The node was one of the duplicates, so only the count drops. At 1 the key is
                // removed.
                int remaining = this.duplicates[path];
                if (remaining == 1)
                {
                    this.duplicates.Remove(path);
                    return;
                }
                this.duplicates[path] = remaining - 1;
                return;
            }
        }

        /// <summary>
        /// Detaches an entry and its subtree from the index and from its parent. The order matters:
        /// RemoveNode needs the node still in its parent's children, and detaching last clears O so
        /// that a later PH computes a new parent from the path.
        /// </summary>
        public void Q(NMW entry)
        {
            OMW node = entry.MH;
            this.RemoveNode(node, entry.NV);
            this.RemoveChildren(node);
            node.O = null;
        }

        /// <summary>
        /// Removes every descendant's path from both dictionaries outright, without adjusting
        /// counts. The child nodes stay attached to their directory so that AddNodes can
        /// re-register the same subtree.
        /// </summary>
        private void RemoveChildren(OMW node)
        {
            BMW directory = node as BMW;
            if (directory != null)
            {
                int i = 0;
                while (i < directory.J)
                {
                    this.nodes.Remove(directory[i].N.JH.NV);
                    this.duplicates.Remove(directory[i].N.JH.NV);
                    if (directory[i].N.IsDirectory)
                    {
                        this.RemoveChildren(directory[i]);
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Re-inserts an entry detached by Q. It registers the subtree first, then attaches the
        /// node to a parent found by GetParent, which may create missing directories.
        /// </summary>
        public void PH(NMW entry)
        {
            OMW node = entry.MH;
            this.AddNodes(node);
            node.O = this.GetParent(entry);
        }

        /// <summary>
        /// A path that already exists counts as a duplicate. A directory still takes over the
        /// registration, matching J's rule that directories win over files.
        /// </summary>
        private void AddNodes(OMW node)
        {
            string path = node.N.JH.NV;
            if (this.nodes.ContainsKey(path))
            {
                this.AddDuplicate(path);
                if (node.N.IsDirectory)
                {
                    this.nodes[path] = node;
                }
            }
            else
            {
                this.nodes[path] = node;
            }
            BMW directory = node as BMW;
            if (directory != null)
            {
                int i = 0;
                while (i < directory.J)
                {
                    this.AddNodes(directory[i]);
                    i++;
                }
            }
        }

        /// <summary>
        /// Returns the child collection of the directory at path. An empty normalised path means
        /// the root. A missing path throws ItemNotFound, and a path naming a file throws
        /// InvalidPath.
        /// </summary>
        public ZipItemCollection CH(string path)
        {
            string text = AUW.N(this.archive.CH.Options, path, false);
            if (text.Length == 0)
            {
                return this.root.B;
            }
            OMW node;
            if (!this.nodes.TryGetValue(AUW.M(this.archive.CH.Options, text), out node))
            {
                throw new ZipException(string.Format("Could not find a part of the archive path ('{0}').", path), ArchiveProblemType.ItemNotFound);
            }
            BMW directory = node as BMW;
            if (directory == null)
            {
                throw new ZipException(string.Format("Specified path is not a directory '{0}'.", path), ArchiveProblemType.InvalidPath);
            }
            return directory.B;
        }

        /// <summary>
        /// Same lookup as CH, but it returns the item of any node and returns null instead of
        /// throwing when the path is unknown.
        /// </summary>
        public ZipItem GH(string path)
        {
            path = AUW.N(this.archive.CH.Options, path, false);
            if (path.Length == 0)
            {
                return this.root.N;
            }
            OMW node;
            if (!this.nodes.TryGetValue(AUW.M(this.archive.CH.Options, path), out node))
            {
                return null;
            }
            return node.N;
        }

        /// <summary>
        /// Tree node wrapping one ZipItem. The constructor stores a back-reference in the item's
        /// header (JH.MH), which is how SMW gets from entries to nodes.
        /// </summary>
        internal abstract class OMW
        {
            protected ZipItem item;
            protected BMW parent;

            public OMW(BMW parent, ZipItem item)
            {
                this.parent = parent;
                this.item = item;
                item.JH.MH = this;
            }

            public ZipItem N
            {
                get
                {
                    return this.item;
                }
            }

            public BMW O
            {
                get
                {
                    return this.parent;
                }
                // Moving a node: it leaves its old parent's child list and collection, then joins
                // the new parent's, and parent is updated last.
                set
                {
                    if (value == null)
                    {
                        this.parent.Q(this);
                    }
                    else
                    {
                        if (this.parent != null)
                        {
                            this.parent.Q(this);
                        }
                        value.I(this);
                    }
                    this.parent = value;
                }
            }

            public override string ToString()
            {
                return this.item.ToString();
            }
        }

        /// <summary>
        /// Leaf node for entries that are not directories. GetParent refuses to use one as a
        /// parent.
        /// </summary>
        internal class JMW : OMW
        {
            public JMW(BMW parent, ZipItem item) : base(parent, item)
            {
            }
        }

        /// <summary>
        /// Directory node. Children are kept in insertion order in a list that is created on first
        /// add. A ZipItemCollection is built on demand and kept in sync with that list.
        /// </summary>
        internal class BMW : OMW
        {
            private List<OMW> children;
            private ZipItemCollection collection;

            public BMW(BMW parent, ZipItem item) : base(parent, item)
            {
            }

            /// <summary>
            /// Number of children, or 0 before any child has been added.
            /// </summary>
            public int J
            {
                get
                {
                    if (this.children != null)
                    {
                        return this.children.Count;
                    }
                    return 0;
                }
            }

            public OMW this[int index]
            {
                get
                {
                    return this.children[index];
                }
            }

            public ZipItemCollection B
            {
                get
                {
                    if (this.collection == null)
                    {
                        if (this.children == null)
                        {
                            this.collection = new ZipItemCollection();
                        }
                        else
                        {
                            this.collection = new ZipItemCollection(this.children.Count);
                            int i = 0;
                            while (i < this.children.Count)
                            {
                                this.collection.PC(this.children[i].N);
                                i++;
                            }
                        }
                    }
                    return this.collection;
                }
            }

            /// <summary>
            /// Adds the child to the collection only if the collection has already been built.
            /// Otherwise B builds it later from the list.
            /// </summary>
            public void I(OMW child)
            {
                if (this.collection != null)
                {
                    this.collection.PC(child.N);
                }
                if (this.children == null)
                {
                    this.children = new List<OMW>();
                }
                this.children.Add(child);
            }

            public void Q(OMW child)
            {
                if (this.collection != null)
                {
                    this.collection.VC(child.N);
                }
                this.children.Remove(child);
            }

            /// <summary>
            /// Returns the first child, other than excluded, whose path equals path. It throws an
            /// InternalError ZipException when none exists.
            /// </summary>
            public OMW D(string path, OMW excluded)
            {
                int i = 0;
                while (i < this.children.Count)
                {
                    if (this.children[i].N.JH.NV == path && !ReferenceEquals(this.children[i], excluded))
                    {
                        return this.children[i];
                    }
                    i++;
                }
                throw new ZipException("Cannot perform operation. No such child node.", ArchiveProblemType.InternalError);
            }

            /// <summary>
            /// Empties the children and the built collection. The SMW dictionaries are not touched
            /// and are cleared separately in N.
            /// </summary>
            public void PH()
            {
                if (this.children != null)
                {
                    this.children.Clear();
                }
                if (this.collection != null)
                {
                    this.collection.LC();
                }
            }
        }
    }
}
