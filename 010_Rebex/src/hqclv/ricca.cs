using System;
using Rebex.IO.FileSystem;
using System.Collections.Generic;
using System.IO;
using System.Linq;


namespace hqclv
{

    /// <summary>
    /// In-memory provider: node records live in one dictionary keyed by normalized path, and each
    /// folder's child list in a second dictionary keyed by the folder's raw path.
    /// </summary>
    internal class ricca : wwdac
    {
        /// <summary>
        /// Represents constant that defines name of this provider.
        /// </summary>
        public const string qftev = "RAM";

        /// <summary>
        /// Metadata key under which each node's attributes are kept; the name is unlikely to clash
        /// with caller-supplied metadata names.
        /// </summary>
        private const string AttributesPropertyName = "___Rebex.Vfs_Attributes___";

        private const string TimeInfoPropertyName = "___Rebex.Vfs____DateTimeInfo";

        /// <summary>
        /// Maps the normalized path key to the node and its stored content and metadata; every live
        /// node has exactly one entry here.
        /// </summary>
        private readonly Dictionary<string, Tuple<rnfrv, mtyzl>> nodes;

        /// <summary>
        /// Child lists keyed by the parent's raw path string (not the normalized Key), so lookups
        /// here must use the same raw form.
        /// </summary>
        private readonly Dictionary<string, List<rnfrv>> children;

        private hnklq rootNode;

        /// <summary>
        /// Initializes a new instance of the <see cref="ricca" /> class with the specified protocol name and /or root node.
        /// </summary>
        /// <param name="protocol">The protocol name.</param> 
        /// <param name="rootNodes">The initial nodes of the file system.</param>
        public ricca(string protocol, params rnfrv[] rootNodes)
            : this(protocol, null, rootNodes) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ricca" /> class with the specified root node.
        /// </summary>
        /// <param name="rootNodes">The initial nodes of the file system.</param>
        public ricca(params rnfrv[] rootNodes)
            : this(qftev, null, rootNodes) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ricca" /> class with the specified protocol name, file system settings, and root node.
        /// </summary>
        /// <param name="protocolName">The protocol name.</param>
        /// <param name="settings">The initial settings of the file system to be returned.</param>
        /// <param name="rootNodes">The initial nodes of the file system.</param>
        public ricca(string protocolName, rsgja settings, params rnfrv[] rootNodes)
            : base(protocolName,settings, rootNodes)
        {
            // Both dictionaries must exist before InitializeRootNode, which writes into them.
            this.nodes = new Dictionary<string, Tuple<rnfrv, mtyzl>>();
            this.children = new Dictionary<string, List<rnfrv>>();
            InitializeRootNode();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ricca" /> class with the specified protocol name.
        /// </summary>
        /// <param name="protocolName">The protocol name.</param>
        public ricca(string protocolName)
            : this(protocolName, (rsgja)null, new rnfrv[0])
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ricca" /> class with the specified protocol name and file system settings.
        /// </summary>
        /// <param name="protocolName">The protocol name.</param>
        /// <param name="settings">The initial settings of the file system to be returned.</param>
        public ricca(string protocolName, rsgja settings)
            : this(protocolName, settings, new rnfrv[0])
        {
        }

        /// <summary>
        /// Gets the attributes of a specified node.
        /// </summary>
        /// <param name="node">The node to get the attributes for.</param>
        /// <returns>
        /// The stored attributes, or <c>null</c> if the node is not stored.
        /// </returns>
        protected override NodeAttributes miats(rnfrv node)
        {
            var stored = GetNodeWithStored(node);
            // A direct cast, so a value of another type under this name throws instead of yielding
            // null.
            return (NodeAttributes)stored?.Item2.sjgog[AttributesPropertyName];
        }

        /// <summary>
        /// Gets the timestamps of a specified node.
        /// </summary>
        /// <param name="node">The node to get the timestamps for.</param>
        /// <returns>
        /// A <see cref="NodeTimeInfo" /> object containing the node's timestamps.
        /// </returns>
        protected override NodeTimeInfo mabbe(rnfrv node)
        {
            var stored = GetNodeWithStored(node);
            // Uses "as", so a missing or mistyped entry yields null rather than throwing.
            return stored?.Item2.sjgog[TimeInfoPropertyName] as NodeTimeInfo;
        }

        /// <summary>
        /// Adds the specified node to the specified directory.
        /// </summary>
        /// <param name="root">The memory directory where the node is located</param>
        /// <param name="node">The node</param>
        /// <returns>Returns the added <see cref="rnfrv" /></returns>
        protected override rnfrv mrvws(hnklq root, hnklq node)
        {
            return NodeAdd(root, node);
        }

        /// <summary>
        /// Initializes the node when copying node.
        /// </summary>
        /// <param name="Node">The node.</param>
        /// <param name="newRoot">The root of new node (copy).</param>
        /// <returns>Node MemoryFileNode.</returns>
        protected override rnfrv spphb(rnfrv Node, rnfrv newRoot)
        {
            // Nodes owned by another provider are copied by the base logic; only nodes from this
            // provider, or from the one held in ofstr, are moved inside these dictionaries.
            if (!object.ReferenceEquals(Node.nadpf, this)
                && !object.ReferenceEquals(Node.nadpf, ofstr))
            {
                return base.spphb(Node, newRoot);
            }

            var stored = this.GetNodeWithStored(Node);

            if (stored == null)
            {
                throw new MissingNodeException(Node.whjch.obrob);
            }

            // The copy takes over the original's stored item, so content and metadata are
            // re-keyed, not duplicated.
            rnfrv newNode = Node.ivxsb(newRoot as hnklq);
            return NodeRename(Node, newNode, stored.Item2);
        }

        /// <summary>
        /// Initializes a new memory directory node for the specified folder and adds explicitly to corresponding directory node.
        /// </summary>
        /// <param name="root">The memory directory where is folder located</param>
        /// <param name="folder">The folder</param>
        /// <returns>Returns <see cref="rnfrv" /> of data</returns>
        protected override rnfrv hutki(hnklq root, dumvk folder)
        {
            return NodeAdd(root, folder);
        }

        /// <summary>
        /// Initializes a new link node used by file system provider (not hypertext link).
        /// </summary>
        /// <param name="root">The memory directory where is link located</param>
        /// <param name="link">The link</param>
        /// <returns>Returns the added <see cref="rnfrv" /></returns>
        protected override rnfrv gtpty(hnklq root, gdqil link)
        {
            var node = NodeAdd(root, link);
            // A link gets read-only content built from the target's path rather than an empty
            // stream.
            brgac(link, NodeContent.CreateReadOnlyContent(npwhp.bgabo(link.lbxrq.whjch)));

            return node;
        }

        protected override rnfrv pozlo(string fileName, hnklq searchFolder)
        {
            // Name matching ignores case, so two children differing only by case are ambiguous and
            // the first in list order wins.
            return this.GetChildrenWithStored(searchFolder)?.Find((rnfrv n) => n.jifxp.Equals(fileName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Enumerates nodes out of the specified node with specified type.
        /// </summary>
        /// <param name="dirNode">The directory to search within.</param>
        /// <param name="type">Type of the node to enumerate.</param>
        /// <returns>IEnumerator of <see cref="rnfrv"/> matching specified type.</returns>
        protected override IEnumerable<rnfrv> vdzyq(hnklq dirNode, NodeType type)
        {
            var children = this.GetChildrenWithStored(dirNode);
            if (children == null)
            {
                return new List<rnfrv>();
            }

            // The type is a flag set, so one child can match several requested kinds; for Any the
            // live list is returned, not a copy.
            return type != NodeType.Any ? children.FindAll(n => (n.gzyje & type) != 0) : children;
        }

        /// <summary>
        /// Deletes the node in the memory file system.
        /// </summary>
        /// <remarks>Also delete node in internals of this provider (stored metadata in dictionaries etc.)</remarks>
        /// <param name="Node">Node to delete</param>
        /// <returns>Same node as parameter (for continual use)</returns>
        protected override rnfrv nlzuh(rnfrv Node)
        {
            // The path is captured first because the later steps remove the entries that relate to
            // this node.
            var whjch = Node.whjch;
            var key = this.Key(Node);
            // Dispose the stored stream before dropping the entry, or it could no longer be
            // reached to release it.
            this.DeleteNode(Node);
            this.nodes.Remove(key);
            this.DeleteChild(Node);
            // Removes the node's own child list by raw path; entries for deeper descendants are
            // not removed here.
            this.children.Remove(whjch.obrob);

            return Node;
        }

        /// <summary>
        /// Deletes the node.
        /// </summary>
        /// <param name="Node">The node.</param>
        private void DeleteNode(rnfrv Node)
        {
            var nodeItem = this.GetNodeWithStored(Node);

            if (nodeItem != null && nodeItem.Item2 != null)
            {
                nodeItem.Item2.Dispose();
            }
        }

        /// <summary>
        /// Determines whether the specified node exists.
        /// </summary>
        /// <param name="node">The node to check for existence.</param>
        /// <returns>
        /// <c>true</c> if the node exists; otherwise, <c>false</c>.
        /// </returns>
        protected override bool xnvij(rnfrv node)
        {
            var key = this.Key(node);
            return this.nodes.ContainsKey(key);
        }

        protected override long ptrmx(rnfrv node)
        {
            var stored = GetNodeWithStored(node);
            // Folders hold Stream.Null, so their length is reported as zero instead of being read.
            Stream stream = stored != null ? stored.Item2.rgsbe : null;
            if (stream == null)
            {
                return 0L;
            }

            return stream.Equals(Stream.Null) ? 0L : stream.Length;
        }

        /// <summary>
        /// Gets the content of a node.
        /// </summary>
        /// <param name="searchNode">The node to get the content for.</param>
        /// <param name="ncgtParam">A <see cref="NodeContentParameters" /> object.</param>
        /// <returns>A <see cref="NodeContent" /> object representing the node content.</returns>
        protected override NodeContent iygtl(rnfrv searchNode, NodeContentParameters ncgtParam)
        {
            var stored = GetNodeWithStored(searchNode);
            Stream stream = stored != null && stored.Item2 != null ? stored.Item2.rgsbe : null;
            if (stream != null && !stream.Equals(Stream.Null))
            {
                // The stored stream is rewound and copied, so callers get an independent stream
                // and cannot move or alter the stored one.
                stream.Position = 0L;
                MemoryStream ms = new MemoryStream();
                stream.CopyTo(ms);
                ms.Position = 0L;
                return NodeContent.wvxre(ms, searchNode);
            }
            // No stored content, or a folder's Stream.Null, yields empty content rather than null.
            return NodeContent.xdqmq();
        }

        /// <summary>
        /// Gets the virtual root node used in the file system.
        /// </summary>
        /// <returns>Virtual root node.</returns>
        protected override hnklq tshvc()
        {
            return this.rootNode;
        }

        /// <summary>
        /// Renames the specified node.
        /// </summary>
        /// <param name="n">A node to rename.</param>
        /// <param name="newName">New name of the file.</param>
        /// <returns>Renamed node.</returns>
        protected override rnfrv yapmj(rnfrv n, string newName)
        {
            var stored = this.GetNodeWithStored(n);
            if (stored == null)
                throw new MissingNodeException(n.whjch.obrob);

            var newNode = this.RenameNode(n, newName);
            return NodeRename(n, newNode, stored.Item2);
        }

        /// <summary>
        /// Assumes the node is stored; a missing node throws NullReferenceException.
        /// </summary>
        protected override rnfrv wuyck(rnfrv n, NodeAttributes au)
        {
            var stored = this.GetNodeWithStored(n);
            stored.Item2.sjgog[AttributesPropertyName] = au;
            return stored.Item1;
        }

        protected override rnfrv sxgkj(rnfrv node, NodeTimeInfo newTime)
        {
            var stored = this.GetNodeWithStored(node);
            stored.Item2.sjgog[TimeInfoPropertyName] = newTime;
            return stored.Item1;
        }

        /// <summary>
        /// Sets the content.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="content">The content.</param>
        /// <returns>Node MemoryFileNode.</returns>
        protected override rnfrv jswgf(rnfrv node, NodeContent content)
        {
            // Rewinds the caller's stream so the copy below starts at its beginning.
            Stream contentStream = content.GetStream();
            contentStream.Position = 0L;

            var stored = GetNodeWithStored(node);
            MemoryStream ms = new MemoryStream();
            content.GetStream().CopyTo(ms);
            ms.Position = 0L;

            Stream existingStream = stored.Item2.rgsbe;
            // The previous stream is disposed before being replaced, so nothing else may keep a
            // reference to it.
            existingStream.Dispose();

            stored.Item2.rgsbe = ms;
            return stored.Item1;
        }

        /// <summary>
        /// Gets the metadata for a file or directory with the specified name.
        /// </summary>
        /// <param name="node">The node of a file or directory whose metadata to get.</param>
        /// <param name="name">The name of a metadata property.</param>
        /// <returns>Stored value or <c>null</c> if there is no metadata for the node.</returns>
        protected override object obosz(rnfrv node, string name)
        {
            // Returns null when the node is unknown or has no metadata bag.
            var stored = GetNodeWithStored(node);
            ookgy metadata;
            if ((metadata = ((stored != null && stored.Item2 != null) ? stored.Item2.sjgog : null)) != null)
            {
                return metadata.ghdir(name).Item2;
            }
            return null;
        }

        /// <summary>
        /// Releases all resources used by this <see cref="ricca" />.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void adzng(bool disposing)
        {
            if (disposing)
            {
                // Disposes every stored stream before clearing, so content streams do not outlive
                // the provider.
                arvtu.sqhfy(this.nodes.Values, DisposeNodeItem);
                this.nodes.Clear();
                this.children.Clear();
            }
            base.adzng(disposing);
        }

        /// <summary>
        /// Sets the metadata for a file or directory with the specified name.
        /// </summary>
        /// <param name="node">The node of a file or directory whose metadata to set.</param>
        /// <param name="name">The name of a metadata property.</param>
        /// <param name="value">The new value of a metadata value.</param>
        /// <returns>The new value.</returns>
        protected override object uevkh(rnfrv node, string name, object value)
        {
            var stored = GetNodeWithStored(node);

            ookgy metadata;

            // When the node is unknown, the value goes into a fresh bag that is never stored, so
            // it is lost.
            if ((metadata = stored != null ? stored.Item2.sjgog : null) == null)
            {
                metadata = new ookgy();
            }
            metadata.kjaqu(name, value);

            return value;
        }

        /// <summary>
        /// Stores the new node in place of the target node in internals of provider.
        /// </summary>
        /// <param name="t_node">Target node.</param>
        /// <param name="n_node">New node.</param>
        /// <param name="item2">Stored item.</param>
        /// <returns>File system node <paramref name="n_node"/></returns>
        private rnfrv NodeRename(rnfrv t_node, rnfrv n_node, mtyzl item2)
        {
            // Copy the old child list now; AddChild and RenameChildren change the dictionaries
            // after this.
            var nodes = this.GetChildren(t_node);

            // The new node is added under its parent before the old entry is removed, so the
            // parent's list briefly holds both.
            this.AddChild(n_node.opivk, n_node);
            this.RenameChildren(t_node, n_node, nodes);
            this.nodes.Remove(this.Key(t_node));
            this.nodes.Add(this.Key(n_node), Tuple.Create<rnfrv, mtyzl>(n_node, item2));
            // Steps run in order: child lists, then the old record, then re-adding under the new
            // key with the same stored item.
            this.xtxub(new rnfrv[] { n_node });

            return n_node;
        }


        private List<rnfrv> GetChildren(rnfrv Node)
        {
            IEnumerable<rnfrv> children;
            // Always returns a new list, empty if none is stored, so callers may change it freely.
            return new List<rnfrv>((children = this.GetChildrenWithStored(Node)) != null ? children : Enumerable.Empty<rnfrv>());
        }

        private void RenameChildren(rnfrv NodeOld, rnfrv NodeNew, List<rnfrv> children)
        {
            // Files or empty folders just leave the old parent's list; no subtree needs moving.
            if (!HasChildren(NodeNew, children))
            {
                this.DeleteChild(NodeOld);
                return;
            }

            hnklq newRoot = NodeNew as hnklq;

            var mapping = new List<Tuple<rnfrv, rnfrv>>();
            foreach (var child in children)
            {
                // Each child is rebuilt under the new parent, so its path and key change with it.
                var newChild = child.ivxsb(newRoot);
                mapping.Add(Tuple.Create<rnfrv, rnfrv>(child, newChild));
            }

            // The copied list is reused to hold the new children and registered under the new
            // folder.
            children.Clear();

            children.AddRange(Enumerable.Select(mapping, p0 => p0.Item2));
            this.children.Add(NodeNew.whjch.obrob, children);

            foreach (var child in mapping)
            {
                var oldChild = child.Item1;
                var newChild = child.Item2;
                // Depth-first: grandchildren move before the child's own record is re-keyed, since
                // RenameChildren reads the old child path.
                this.RenameChildren(oldChild, newChild, this.GetChildren(oldChild));
                this.RenameNode(oldChild, newChild);
            }
            this.DeleteChild(NodeOld);
            this.children.Remove(NodeOld.whjch.obrob);

            this.xtxub(children);
        }

        private void RenameNode(rnfrv old, rnfrv n)
        {
            var key = this.Key(old);
            // Throws KeyNotFoundException if the old node is not stored.
            var stored = this.nodes[key];
            this.nodes.Remove(key);
            this.StoreNode(n, stored.Item2);
        }

        private void InitializeRootNode()
        {
            // Root directory node, created once per provider and stored like any other node.
            tczem tczem = new tczem(tkioa, null, this, null, true, null, null);
            this.StoreNewNode(tczem);
            this.rootNode = tczem;
        }

        /// <summary>
        /// Stores a newly created item for <paramref name="node"/>.
        /// </summary>
        /// <param name="node">The node.</param>
        private void StoreNewNode(rnfrv node)
        {
            this.StoreNode(node, CreateStored(node));
        }

        /// <summary>
        /// Stores node item under <paramref name="node"/> key.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="item2">The stored item.</param>
        private void StoreNode(rnfrv node, mtyzl item2)
        {
            var key = this.Key(node);
            // Dictionary.Add throws on a duplicate key, so a path can be stored only once.
            this.nodes.Add(key, Tuple.Create(node, item2));
        }

        /// <summary>
        /// Return Key from <paramref name="node"/>
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private string Key(rnfrv node)
        {
            // Normalized path used for node lookups; two paths that normalize alike share one
            // entry.
            return npwhp.tvyym(node.whjch.obrob);
        }

        /// <summary>
        /// Determines whether [has children] [the specified node].
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="children">The children.</param>
        /// <returns><c>true</c> if [has children] [the specified node]; otherwise, <c>false</c>.</returns>
        private static bool HasChildren(rnfrv node, List<rnfrv> children)
        {
            return node.rghxa && children != null && children.Count > 0;
        }

        /// <summary>
        /// Creates new stored item for the node explicitly.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>New <see cref="mtyzl"/>.</returns>
        private static mtyzl CreateStored(rnfrv node)
        {
            var stored = new mtyzl();
            // Only nodes with bordx set get a writable MemoryStream; others get Stream.Null, which
            // the size and content reads treat as empty.
            stored.rgsbe = node.bordx ? new MemoryStream() : Stream.Null;
            var metadata = new ookgy();
            metadata.kjaqu(AttributesPropertyName, node.ruxks);
            metadata.kjaqu(TimeInfoPropertyName, node.uzjmy);
            stored.sjgog = metadata;
            return stored;
        }

        /// <summary>
        /// Renames the node.
        /// </summary>
        /// <param name="n">The node.</param>
        /// <param name="newName">The new name.</param>
        /// <returns><see cref="rnfrv"/> of new node <paramref name="newName"/> with same properties as first.</returns>
        private rnfrv RenameNode(rnfrv n, string newName)
        {
            // The renamed node keeps the type and parent but gets an empty metadata bag; the old
            // stored item is reattached by NodeRename.
            return this.crqbr(n.gzyje, newName, n.opivk as hnklq, new ookgy());
        }

        /// <summary>
        /// Adds new new node into this Provider's internal storage (dictionaries).
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="new_n">The new_n.</param>
        /// <returns>New added node</returns>
        private rnfrv NodeAdd(rnfrv folder, rnfrv new_n)
        {
            this.nodes.Add(this.Key(new_n), Tuple.Create(new_n, CreateStored(new_n)));
            this.AddChild(folder, new_n);
            return new_n;
        }

        /// <summary>
        /// Adds the file node explicitly. Stores children nodes into dictionary with Key of parent root node.
        /// </summary>
        /// <param name="dir">The dir.</param>
        /// <param name="new_n">The new_n.</param>
        private void AddChild(rnfrv dir, rnfrv new_n)
        {
            List<rnfrv> list;
            if ((list = this.GetChildrenWithStored(dir)) == null)
            {
                list = new List<rnfrv>();
                // Keyed by the folder's raw path, matching GetChildrenWithStored.
                this.children.Add(dir.whjch.obrob, list);
            }
            list.Add(new_n);
        }

        private List<rnfrv> GetChildrenWithStored(rnfrv dir)
        {
            List<rnfrv> result;
            this.children.TryGetValue(dir.whjch.obrob, out result);
            return result;
        }

        private void DeleteChild(rnfrv dir)
        {
            List<rnfrv> list;
            if ((list = this.GetChildrenWithStored(dir.opivk)) == null) { return; }

            // The entry is found by name inside the parent, so a case-insensitive name match can
            // pick another child.
            var item = this.udesj(dir.jifxp, dir.opivk as hnklq);
            list.Remove(item);
        }

        private Tuple<rnfrv, mtyzl> GetNodeWithStored(rnfrv p0)
        {
            Tuple<rnfrv, mtyzl> result;
            this.nodes.TryGetValue(this.Key(p0), out result);
            return result;
        }

        private static void DisposeNodeItem(Tuple<rnfrv, mtyzl> p0)
        {
            p0.Item2.Dispose();
        }
    }
}
