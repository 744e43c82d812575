/*
 * Keeps an in-memory tree of archive entries together with a path lookup. The lookup holds one
 * node per normalized path (nxxku), and a second dictionary counts how many extra entries share
 * that path. Add places each new entry under the parent chosen by GetParent. GetParent creates
 * missing parent folders through the archive object and pushes the newer timestamp up the ancestor
 * chain. Remove and ChangeParent keep both dictionaries in step with the tree, and GetItem and
 * GetChildItems read the lookup after normalizing the caller's path. Path comparison is
 * case-sensitive only when Options.miuho is set.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.Compression;

namespace idwzl
{
    class ZipItemTree
    {
        jcklz yt;
        DirectoryNode root;

        /// <summary>
        /// Maps a path to the node that lookups return; at most one node per path, even when
        /// several entries share it.
        /// </summary>
        Dictionary<string, Node> md;
        /// <summary>
        /// Counts the entries for a path beyond the one held in md; a path with no duplicates has
        /// no key here.
        /// </summary>
        Dictionary<string, int> md_dupl;

        public ZipItemTree(jcklz archive)
        {
            this.yt = archive;
            this.md = new Dictionary<string, Node>(archive.tkqbc.Options.miuho ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase);
            // Uses the same comparer as md, so both dictionaries agree on which paths are equal.
            this.md_dupl = new Dictionary<string, int>(this.md.Comparer);

            this.root = new DirectoryNode(null, archive.fpbls);
        }



        public void Clear()
        {
            this.md.Clear();
            this.md_dupl.Clear();
            this.root.Clear();
        }



        /// <summary>
        /// Starts the count at 1 for the first extra entry and adds 1 for each later one.
        /// </summary>
        void AddDuplicateRef(string path)
        {
            int i;

            if (this.md_dupl.TryGetValue(path, out i))
            {
                this.md_dupl[path] = i + 1;
            }
            else
            {
                this.md_dupl[path] = 1;
            }
        }










        /// <summary>
        /// Non-directories always become new nodes, even when the path exists. Directories take
        /// over a path held by a file, merge into an existing directory, or return null when the
        /// existing directory has tgnbt.cvmee set.
        /// </summary>
        public ZipItem Add(lpceo add)
        {
            DirectoryNode parent = this.GetParent(add);
            Node current;

            if (add.ihmnm != Rebex.IO.Compression.ArchiveItemType.Directory)
            {
                current = new FileNode(parent, new ZipItem(add));
                parent.Add(current);

                // The first file added for a path stays in md; later ones are only counted, so
                // lookups keep returning the earliest file.
                if (this.md.ContainsKey(add.nxxku))
                {
                    this.AddDuplicateRef(add.nxxku);
                }
                else
                {
                    this.md[add.nxxku] = current;
                }

                return current.Item;
            }



            // directory

            if (this.md.TryGetValue(add.nxxku, out current))
            {
                // A directory replaces a file with the same path in md, and the displaced file is
                // counted as a duplicate.
                if (!current.Item.IsDirectory)
                {
                    current = new DirectoryNode(parent, new ZipItem(add));
                    AddDuplicateRef(add.nxxku);
                    this.md[add.nxxku] = current;
                    parent.Add(current);
                    return current.Item;
                }
                else
                {
                    if (current.Item.tgnbt.cvmee)
                    {
                        // directory already exists.
                        return null;
                    }
                    // Merging reuses the existing node: the new entry is linked to it and handed
                    // to adlqz instead of a second node being created.
                    add.folth = current;
                    current.Item.adlqz(add);
                    return current.Item;
                }
            }

            current = new DirectoryNode(parent, new ZipItem(add));
            this.md[add.nxxku] = current;
            parent.Add(current);
            return current.Item;
        }



        /// <summary>
        /// A node that is still attached keeps its parent. Otherwise the parent comes from the text
        /// before the last '/': for "a/b/c.txt", index is 3 and the parent path is "a/b".
        /// </summary>
        DirectoryNode GetParent(lpceo add)
        {
            if (add.folth != null && add.folth.Parent != null)
            {
                return add.folth.Parent;
            }

            DateTime dt = add.rdsdm;
            int index = add.nxxku.LastIndexOf('/');
            if (index >= 0)
            {
                Node parent;
                string path;

                // A missing parent, or a file at the parent path, causes a folder entry to be
                // created through the archive. Its node's parent is returned, which relies on
                // bxkug attaching the new entry to the tree.
                if (!this.md.TryGetValue(add.nxxku.Substring(0, index), out parent) || parent is FileNode)
                {

                    // The folder name is taken from hllei, using the index found in nxxku.
                    path = add.hllei.Substring(0, index);

                    // create the folder
                    lpceo item = yt.ixftw.pukvr(path, new xhokk(dt));
                    yt.bxkug(item);
                    return item.folth as DirectoryNode;
                }

                DirectoryNode parentDir = (DirectoryNode)parent;

                // Walks up from the direct parent, setting each ancestor's time to dt. It stops at
                // an ancestor marked cvmee or one that is already at least as new. For example, a
                // parent at 10:00 with dt 11:00 is updated, but a grandparent at 12:00 stops the
                // walk.
                do
                {
                    if (parent.Item.tgnbt.cvmee) break; // directory already exists

                    DateTime? ddt = parent.Item.LastWriteTime;
                    DateTime date = dt;
                    if (ddt.HasValue && ddt.GetValueOrDefault() >= date) break;

                    parent.Item.tgnbt.rdsdm = dt;

                    parent = parent.Parent;
                }
                while (parent != null); // climb up the tree
                return parentDir;
            }

            // root folder
            {
                DateTime? rdt = root.Item.LastWriteTime;
                // The root takes dt when it has no children yet or when its known time is older. A
                // root with children and no time stays unchanged.
                if (root.Count == 0 || (rdt.HasValue && rdt.GetValueOrDefault() < dt))
                {
                    root.Item.tgnbt.rdsdm = dt;
                }
                return root;
            }
        }





        #region child management

        /// <summary>
        /// Removing the node that md points to hands the path to another sibling with the same
        /// path, since equal paths share a parent. Removing any other duplicate only lowers the
        /// count, for example from 2 to 1, or removes the key when it was 1.
        /// </summary>
        void ExchangeDuplicates(Node item, string path)
        {
            Node found = this.md[path];
            if (object.ReferenceEquals(found, item))
            {
                int i;
                if (this.md_dupl.TryGetValue(path, out i))
                {
                    // GetChild skips the node being removed and throws if no other sibling has the
                    // path.
                    this.md[path] = item.Parent.GetChild(path, item);
                    if (i == 1) this.md_dupl.Remove(path);
                    else this.md_dupl[path] = i - 1;
                }
                else
                {
                    this.md.Remove(path);
                }
            }
            else
            {
                int i = this.md_dupl[path];
                if (i == 1) this.md_dupl.Remove(path);
                else this.md_dupl[path] = i - 1;
            }
        }



        /// <summary>
        /// Fixes the lookup for the node's own path first, then drops the entries of its
        /// descendants, and finally detaches it from its parent.
        /// </summary>
        public void Remove(lpceo del)
        {
            Node item = del.folth;
            ExchangeDuplicates(item, del.nxxku);

            RemoveAssocs(item);
            item.Parent = null;
        }



        /// <summary>
        /// Recurses through subdirectories, removing each descendant's path and duplicate count
        /// outright.
        /// </summary>
        void RemoveAssocs(Node item)
        {
            // remove the item and it's subitems from assoc. lists.
            DirectoryNode dir = item as DirectoryNode;
            if (dir != null)
            {
                for (int i = 0; i < dir.Count; i++)
                {
                    this.md.Remove(dir[i].Item.tgnbt.nxxku);
                    this.md_dupl.Remove(dir[i].Item.tgnbt.nxxku);

                    if (dir[i].Item.IsDirectory)
                    {
                        RemoveAssocs(dir[i]);
                    }
                }
            }
        }



        /// <summary>
        /// The node is registered again before reattaching. GetParent returns the current parent
        /// while the node is still attached, so the path decides the new parent only for a detached
        /// node.
        /// </summary>
        public void ChangeParent(lpceo move)
        {
            Node item = move.folth;
            NewAssoc(item);
            item.Parent = this.GetParent(move);
        }



        void NewAssoc(Node item)
        {
            // add the item and it's subitems to the assoc. lists.
            string path = item.Item.tgnbt.nxxku;
            // On a clash, both files and directories add to the duplicate count, but only a
            // directory takes over the md entry. This matches the rule in Add.
            if (this.md.ContainsKey(path))
            {
                this.AddDuplicateRef(path);
                if (item.Item.IsDirectory)
                {
                    this.md[path] = item;
                }
            }
            else
            {
                this.md[path] = item;
            }


            DirectoryNode dir = item as DirectoryNode;
            if (dir != null)
            {
                for (int i = 0; i < dir.Count; i++)
                {
                    NewAssoc(dir[i]);
                }
            }
        }


        #endregion



        /// <summary>
        /// Returns children of a directory.
        /// </summary>
        /// <param name="path">Path to a directory.</param>
        /// <returns>Children of a directory. </returns>
        public ZipItemCollection GetChildItems(string path)
        {
            string t = tghdv.hhgrb(yt.tkqbc.Options, path, false);
            // An empty normalized path means the root.
            if (t.Length == 0) return root.Items;

            Node item;
            // Unknown paths throw ItemNotFound, while paths that name a file throw InvalidPath.
            if (!this.md.TryGetValue(t, out item))
            {
                throw new ZipException(buqhy.hzwmp("Could not find a part of the archive path ('{0}').", path), Rebex.IO.Compression.ArchiveProblemType.ItemNotFound);
            }

            DirectoryNode dir = item as DirectoryNode;
            if (dir == null)
            {
                throw new ZipException(buqhy.hzwmp("Specified path is not a directory '{0}'.", path), Rebex.IO.Compression.ArchiveProblemType.InvalidPath);
            }

            return dir.Items;
        }



        /// <summary>
        /// Returns information about an item.
        /// </summary>
        /// <param name="path">Item's path.</param>
        /// <returns>Information about an item - <see cref="ZipItem"/> instance.</returns>
        public ZipItem GetItem(string path)
        {
            string t = tghdv.hhgrb(yt.tkqbc.Options, path, false);
            if (t.Length == 0) return root.Item;

            Node item;
            if (this.md.TryGetValue(t, out item))
            {
                return item.Item;
            }

            // Unlike GetChildItems, a missing path yields null instead of an exception.
            return null;
        }






        internal abstract class Node
        {
            protected ZipItem item;
            protected DirectoryNode parent;


            public ZipItem Item
            {
                get
                {
                    return item;
                }
            }



            /// <summary>
            /// Setting null detaches the node from its current parent. Setting a directory moves
            /// the node out of any old parent and into the new one's child list.
            /// </summary>
            public DirectoryNode Parent
            {
                get
                {
                    return parent;
                }
                set
                {
                    if (value == null)
                    {
                        parent.Remove(this);
                    }
                    else
                    {
                        if (parent != null)
                        {
                            parent.Remove(this);
                        }
                        value.Add(this);
                    }

                    parent = value;
                }
            }



            /// <summary>
            /// Only the parent field is set here; the caller must add the node to the parent's
            /// children. The back link on tgnbt.folth lets Remove and ChangeParent find the node
            /// from an entry.
            /// </summary>
            public Node(DirectoryNode cn, ZipItem zi)
            {
                this.parent = cn;
                this.item = zi;
                zi.tgnbt.folth = this;
            }



            public override string ToString()
            {
                return item.ToString();
            }
        }


        internal class FileNode : Node
        {
            public FileNode(DirectoryNode cn, ZipItem zi) : base(cn, zi)
            {
            }
        }


        internal class DirectoryNode : Node
        {
            List<Node> children;
            ZipItemCollection items;

            public DirectoryNode(DirectoryNode cn, ZipItem zi) : base(cn, zi)
            {
            }

            /// <summary>
            /// The child list is created only on the first Add, so an empty directory reports 0.
            /// </summary>
            public int Count
            {
                get
                {
                    if (this.children != null)
                    {
                        return children.Count;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }



            public Node this[int idx]
            {
                get
                {
                    return children[idx];
                }
            }



            /// <summary>
            /// Builds the collection lazily from the current children. After that, Add and Remove
            /// keep it in step instead of rebuilding it.
            /// </summary>
            public ZipItemCollection Items
            {
                get
                {
                    if (this.items != null)
                    {
                        return this.items;
                    }
                    else if (this.children == null)
                    {
                        this.items = ZipItemCollection.ohvxw(item.tgnbt.uwzuc.axwap.Options.miuho);
                    }
                    else
                    {
                        this.items = ZipItemCollection.dmdkz(children.Count, item.tgnbt.uwzuc.axwap.Options.miuho);
                        for (int i = 0; i < children.Count; i++)
                        {
                            this.items.keath(children[i].Item);
                        }
                    }

                    return this.items;
                }
            }



            public void Add(Node child)
            {
                if (this.items != null)
                {
                    this.items.keath(child.Item);
                }

                if (this.children == null)
                {
                    this.children = new List<Node>();
                }
                this.children.Add(child);
            }



            public void Remove(Node child)
            {
                if (this.items != null)
                {
                    this.items.leciq(child.Item);
                }

                this.children.Remove(child);
            }



            /// <summary>
            /// Compares paths with the archive's case rule and ignores the excluded node. It throws
            /// an internal error if no match remains.
            /// </summary>
            public Node GetChild(string path, Node exclude)
            {
                for (int i = 0; i < this.children.Count; i++)
                {
                    if (string.Equals(this.children[i].Item.tgnbt.nxxku, path,
                            item.tgnbt.uwzuc.axwap.Options.miuho
                                ? StringComparison.Ordinal
                                : StringComparison.OrdinalIgnoreCase) &&
                        (!ReferenceEquals(this.children[i], exclude)))
                    {
                        return this.children[i];
                    }
                }
                throw new ZipException("Cannot perform operation. No such child node.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
            }



            /// <summary>
            /// Empties both the child list and any collection already built, so previously returned
            /// collections also become empty.
            /// </summary>
            public void Clear()
            {
                if (this.children != null)
                {
                    this.children.Clear();
                }

                if (this.items != null)
                {
                    this.items.ssfot();
                }
            }
        }
    }
}
