/*
 * Models archive entries as a tree of nodes. Each Node holds a ZipItem and a link to its parent
 * DirectoryNode. A DirectoryNode also keeps an ordered list of child nodes and exposes its count
 * and positional access. The tree keeps a root directory plus two string-keyed dictionaries, one
 * mapping to nodes and one to integers, both empty after construction. Add and Update take DFH
 * entries, and EnsureDirectory, AddPath, Register and Insert are private helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Rebex.IO.Compression
{
    internal class ZipDirectoryTree
    {
        private DirectoryNode _root;
        /// <summary>
        /// Uses the default string comparer, so keys that differ only in letter case are separate
        /// entries.
        /// </summary>
        private Dictionary<string, Node> _nodes;
        private Dictionary<string, int> _sizes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZipDirectoryTree(ZipArchiveNotifier notifier)
        {
            // Both dictionaries are created here, so later lookups never meet a null dictionary.
            _nodes = new Dictionary<string, Node>();
            _sizes = new Dictionary<string, int>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnsureDirectory(string absolutePath)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddPath(Node directory, string absolutePath)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(DFH entry)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Register(Node directory)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update(DFH entry)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Insert(Node entry)
        {
        }

        /// <summary>
        /// Base of tree nodes; the item and parent fields are protected so DirectoryNode can reach
        /// them.
        /// </summary>
        internal abstract class Node
        {
            protected ZipItem _item;
            protected DirectoryNode _parent;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Node(DirectoryNode parent, ZipItem zipItem)
            {
                _parent = parent;
                this._item = zipItem;
            }

            public ZipItem Entry { [MethodImpl(MethodImplOptions.NoInlining)] get { return _item; } }
            /// <summary>
            /// Write-only: code outside Node can reassign the parent link but cannot read it
            /// through this property.
            /// </summary>
            public DirectoryNode Parent { [MethodImpl(MethodImplOptions.NoInlining)] set { _parent = value; } }
        }

        internal class DirectoryNode : Node
        {
            private List<Node> _children;
            private ZipItemCollection _items;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DirectoryNode(DirectoryNode parent, ZipItem zipItem)
                : base(parent, zipItem)
            {
                // A new directory has no children, so Count starts at 0.
                _children = new List<Node>();
            }

            public int Count { [MethodImpl(MethodImplOptions.NoInlining)] get { return _children.Count; } }

            /// <summary>
            /// IndexerName makes this indexer appear to other .NET languages as a property named
            /// Child instead of the default Item.
            /// </summary>
            [IndexerName("Child")]
            public Node this[int index] { [MethodImpl(MethodImplOptions.NoInlining)] get { return _children[index]; } }

            public ZipItemCollection Items { [MethodImpl(MethodImplOptions.NoInlining)] get { return _items; } }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Remove(Node entry)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(Node entry)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Refresh()
            {
            }
        }
    }
}
