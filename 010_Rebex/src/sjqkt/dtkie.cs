/*
 * Keeps a provider's node tree entirely in memory. Each node has a kpbwn record that holds its
 * attributes, times, content stream and child list, and the records sit in a dictionary keyed from
 * the node's path. The constructor registers the root record before anything else, because adding
 * a node attaches it to its parent's record, which must already be registered. Queries look
 * records up; deleting removes the record, unlinks it from its parent and disposes it. Rename and
 * move both go through MoveNode: it clones the whole subtree at the new location, hands the
 * content streams over to the clones, and swaps the old records for the new ones in the
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.IO.FileSystem;
using Stream = System.IO.Stream;

namespace sjqkt {
    internal class dtkie : swytz {

        #region -- Constructors -----------------------------------------------

        /// <summary>
        /// Initializes a new instance of the <see cref="dtkie" /> class using
        /// the specified string identifier and nodes, with no tracing.
        /// </summary>
        /// <param name="stringProvider">
        /// A string identifier of the provider instance. Different provider instances
        /// should use different identifiers.
        /// </param>
        /// <param name="nodes">
        /// Nodes passed to the base provider.
        /// </param>
        public dtkie(string stringProvider, params atzyw[] nodes)
            : this(stringProvider, null, nodes) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="dtkie" />
        /// class with the default string identifier and no tracing.
        /// </summary>
        public dtkie(params atzyw[] nodes)
            : this(wjohh, null, nodes) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="dtkie" />
        /// class with a given tracing specification.
        /// </summary>
        public dtkie(string stringProvider, aeczn trace, params atzyw[] nodes)
            : base(stringProvider, trace, nodes) {
            // The dictionary must exist before CreateRoot, which registers the root record in it.
            memoryNodes = new Dictionary<string, kpbwn>();
            CreateRoot();
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="dtkie" />
        /// class with the given string identifier and no tracing.
        /// </summary>
        public dtkie(string stringProvider)
            : this(stringProvider, null, swytz.gpfza) {
        }

        public dtkie(string stringProvider, aeczn trace)
            : this(stringProvider, trace, swytz.gpfza) {
        }

        #region Fields

        /// <summary>
        /// The default string identifier passed to the base provider.
        /// </summary>
        public const string wjohh = "RAM";

        private const string ProviderName = "MemoryVfsProvider";
        /// <summary>
        /// Register keys records by wjoch, while FindNode looks them up by kpbwn.bjctk of the
        /// node's xximb, so the two must yield the same key for a node to be found.
        /// </summary>
        private readonly Dictionary<string, kpbwn> memoryNodes;
        /// <summary>
        /// Set once by CreateRoot and returned as-is by xaorn.
        /// </summary>
        private jmdqe rootDirectory;
        #endregion

        /// <inheritdoc cref="object.ToString" />
        public override string ToString() {
            return ProviderName;
        }

        #region Operation overriding

        #region Querying

        /// <inheritdoc />
        protected override NodeAttributes gnane(atzyw node) {
            // An unknown node yields null rather than an exception.
            var memNode = FindNode(node);
            if (memNode == null)
                return null;

            return memNode.zmysa;
        }

        /// <inheritdoc />
        protected override NodeTimeInfo memlt(atzyw node) {
            var memNode = FindNode(node);
            if (memNode == null)
                return null;

            return memNode.qupnw;
        }

        /// <inheritdoc />
        protected override atzyw ahism(jmdqe parent, jmdqe directory) {
            // The parent argument is not used; AddNode finds the parent through the node's own
            // hgpop.
            return AddNode(directory);
        }

        /// <inheritdoc />
        protected override atzyw brpal(atzyw source, atzyw target) {
            // Only nodes owned by this provider or by mvomj are moved in memory; any other source
            // is handed back to the base implementation.
            if (source.tocuc != this && source.tocuc != mvomj)
                return base.brpal(source, target);

            var memNodeSource = FindNode(source);
            if (memNodeSource == null)
                throw new MissingNodeException(source.xximb.srlfe);

            var parentDirNode = source.encht(target as jmdqe);

            return MoveNode(memNodeSource, parentDirNode);
        }

        /// <inheritdoc />
        protected override atzyw sxfmn(jmdqe parent, cvtbz node) {
            return AddNode(node);
        }

        /// <inheritdoc />
        protected override atzyw ttmjs(jmdqe parent, tgzxp linkNode) {
            var node = AddNode(linkNode);
            // A link keeps, as its content stream, a value built by lbviy.sgwmk from the xximb of
            // the node in phdzl.
            FindNode(node).ewflm = lbviy.sgwmk(linkNode.phdzl.xximb);
            return node;
        }

        /// <inheritdoc />
        protected override atzyw dbnpi(string name, jmdqe parent) {
            // Only active records count: an unknown or inactive parent, or an inactive child, is
            // treated as absent.
            var memDir = FindNode(parent, true);
            if (memDir == null || memDir.giynb == false) {
                return null;
            }

            // Names match ordinal and case-insensitively, so asking for "Data" finds a child named
            // "data".
            var memNode = memDir.uxfui.Find(child => child.gbgjo && child.vjusk.fbgxc.Equals(name, StringComparison.OrdinalIgnoreCase));

            return memNode == null ? null : memNode.vjusk;
        }

        /// <inheritdoc />
        protected override IEnumerable<atzyw> dfbkf(jmdqe parent, NodeType nodeType) {
            var memDir = FindNode(parent, true);
            if (memDir == null || memDir.giynb == false) {
                return new List<atzyw>();
            }

            // The filter is a bitmask test, so a child is kept when its vzomv shares any bit with
            // nodeType; NodeType.Any skips the test.
            return nodeType != NodeType.Any
                ? memDir.uxfui.Where(child => child.gbgjo && 0 != (child.vjusk.vzomv & nodeType)).Select(child => child.vjusk)
                : memDir.uxfui.Where(child => child.gbgjo).Select(child => child.vjusk);
        }

        /// <inheritdoc />
        protected override atzyw siqsa(atzyw node) {
            // The key is computed before the lookup; an unknown node is returned unchanged without
            // any error.
            var key = kpbwn.bjctk(node.xximb);
            var memNode = FindNode(node);
            if (memNode == null)
                return node;

            // The record leaves the dictionary first, is then unlinked from its parent's child
            // list, and is disposed last.
            memoryNodes.Remove(key);

            DetachFromParent(memNode);
            DisposeNode(memNode);

            return node;
        }

        private void DisposeNode(kpbwn memNode) {
            if (memNode == null)
                return;

            memNode.Dispose();
        }

        /// <inheritdoc />
        protected override bool zqchp(atzyw node) {
            var memNode = FindNode(node);
            return memNode != null && memNode.gbgjo;
        }

        /// <inheritdoc />
        protected override long kwwlz(atzyw node) {
            var memNode = FindNode(node);
            var stream = memNode != null && memNode.kdcsf ? memNode.ewflm : null;

            // Length is 0 when the node is unknown, when kdcsf is false, or when the stream is
            // missing or Stream.Null.
            return stream == null || stream.Equals(Stream.Null) ? 0 : stream.Length;
        }

        /// <inheritdoc />
        protected override NodeContent mnhcn(atzyw node, NodeContentParameters parameters) {
            var content = FindNode(node).ewflm;
            // The stored stream itself is passed on, so it is rewound on each call and every
            // reader starts at byte 0.
            content.Position = 0;
            return NodeContent.veeqo(content, node, false);
        }
        #endregion

        #region Modifying

        /// <inheritdoc />
        protected override jmdqe xaorn() {
            return rootDirectory;
        }

        /// <inheritdoc />
        protected override atzyw vqsne(atzyw node, string newName) {
            var memNode = FindNode(node);
            if (memNode == null)
                throw new MissingNodeException(node.xximb.srlfe);

            // A rename is a move to a new node of the same type and parent that differs only in
            // name.
            var clonedNode = CreateRenamedNode(node, newName);
            return MoveNode(memNode, clonedNode);
        }

        /// <inheritdoc />
        protected override atzyw qvgir(atzyw node, NodeAttributes attributes) {
            var memNode = FindNode(node);
            memNode.zmysa = attributes;

            return memNode.vjusk;
        }

        /// <inheritdoc />
        protected override atzyw dzgng(atzyw node, NodeTimeInfo timeInfo) {
            var memNode = FindNode(node);
            memNode.qupnw = timeInfo;

            return memNode.vjusk;
        }

        /// <inheritdoc />
        protected override atzyw emktq(atzyw node, NodeContent content) {
            var memNode = FindNode(node);
            // A stream that is not the one the node already holds goes to iesvy after being
            // rewound; if it is the same stream, the node keeps it and it is only rewound.
            if (IsDifferentStream(content, memNode)) {
                var newStream = content.GetStream();
                newStream.Position = 0;
                memNode.iesvy(newStream);
            } else {
                var streamFromSetData = content.uoipn;
                streamFromSetData.Position = 0;
                memNode.ewflm = streamFromSetData;
            }

            return memNode.vjusk;
        }
        #endregion

        #region XMP

        /// <inheritdoc />
        protected override Object efjqh(atzyw node, string key) {
            var memNode = FindNode(node);
            if (memNode == null)
                return null;

            // pythi yields a found flag and a value; a missing key gives null.
            var res = memNode.asgjd.pythi(key);
            return res.Item1 ? res.Item2 : null;
        }

        #endregion

        #region Compatibility (experimental)

        /// <inheritdoc />
        protected override void byyrl(Boolean disposing) {
            // Every record is disposed and the dictionary emptied only on explicit disposal; the
            // base class is then always called.
            if (disposing) {
                // dispose all memory content
                cbffl.wkbus(memoryNodes.Values, x => x.Dispose());
                memoryNodes.Clear();
            }

            base.byyrl(disposing);
        }

        /// <inheritdoc />
        protected override Object zyvfz(atzyw node, string key, object value) {
            // The stored value is also the return value.
            FindNode(node).asgjd.alhqu(key, value);
            return value;
        }
        #endregion

        #endregion
        #region -- Private methods --------------------------------------------

        /// <summary>
        /// Builds the record for target, clones the subtree under it, swaps parents, and replaces
        /// the old records in the dictionary. It returns target, not the new record's node.
        /// </summary>
        private atzyw MoveNode(kpbwn source, atzyw target) {
            var targetNode = source.twjwd(target, false);

            // cloned elements of the cloned directory subtree
            var clonedElements = new List<kpbwn> { targetNode };

            // elements of the cloned directory subtree
            var treeElements = new List<kpbwn> { source };

            CloneSubtree(source, targetNode, clonedElements, treeElements);

            // remove the potetial obsolete tree from parent directory
            DetachFromParent(source);
            // The target's parent record must already be registered, or the lookup inside
            // AttachToParent finds nothing.
            AttachToParent(targetNode);

            // update dictionary

            foreach (var memElement in treeElements) {
                // remove all the old references
                memoryNodes.Remove(memElement.wjoch);
                // Old keys are removed before any clone is registered, so a clone whose key equals
                // an old one does not make Dictionary.Add throw.
                memElement.Dispose();
            }
            foreach (var memElement in clonedElements) {
                Register(memElement);
                // Clones become active only after all of them are registered.
                memElement.gbgjo = true;
            }
            mrviz(clonedElements.Select(element => element.vjusk).ToArray());

            return target;
        }

        private void AttachToParent(kpbwn memNode) {
            FindNode(memNode.vjusk.hgpop).uxfui.Add(memNode);
        }

        private void DetachFromParent(kpbwn memNode) {
            FindNode(memNode.vjusk.hgpop).uxfui.Remove(memNode);
        }

        /// <summary>
        /// Walks the tree breadth-first with pairs of source and clone records. For directory A
        /// holding b and c, where b holds d, the lists end as [A, b, c, d] and [A', b', c', d'].
        /// </summary>
        private void CloneSubtree(kpbwn source, kpbwn target, List<kpbwn> clonedElements, List<kpbwn> treeElements) {
            var nodeQueue = new Queue<NodePair>();

            // start from the root - initial pair is a parent pair
            nodeQueue.Enqueue(new NodePair(source, target));

            while (nodeQueue.Count > 0) {
                var nodePair = nodeQueue.Dequeue();

                // let CL be a cloned element
                // let TE be a tree element
                var teNode = nodePair.Source;
                var clNode = nodePair.Clone;

                // we are in a directory if cloned parent is a directory
                if (clNode.vjusk.wbduf) {
                    // let D be a directory instance
                    var D = clNode.vjusk as jmdqe;

                    // clone all subelements of TE and place them to D
                    foreach (var teChildNode in teNode.uxfui) {
                        var memNode = new kpbwn(teChildNode.vjusk.encht(D), false);
                        memNode.ewflm = teChildNode.ewflm;
                        // The stream moves to the clone and is cleared on the source record, so
                        // the source no longer holds it when MoveNode disposes it.
                        teChildNode.ewflm = null;

                        clNode.uxfui.Add(memNode);

                        // cloned elements
                        clonedElements.Add(memNode);

                        // tree elements
                        treeElements.Add(teChildNode);
                    }

                    // queue children of both teNode and clNode for processing
                    for (int i = 0; i < teNode.uxfui.Count; i++) {
                        // Children are paired by index, which relies on the clone's child list
                        // having been filled in the same order as the source's, just above.
                        nodeQueue.Enqueue(new NodePair(teNode.uxfui[i], clNode.uxfui[i]));
                    }
                }
            }
        }

        private void Register(kpbwn memNode) {
            // Dictionary.Add throws on a duplicate key, so a path can be registered only once.
            memoryNodes.Add(memNode.wjoch, memNode);
        }

        private void CreateRoot() {
            var root = new reybb(pjpqy, null, this, null, true, null, null);
            Register(new kpbwn(root, true));
            rootDirectory = root;
        }

        private atzyw AddNode(atzyw node) {
            // The record is registered before it is attached; a failure while attaching leaves it
            // in the dictionary without a parent link.
            var memNode = new kpbwn(node, true);
            Register(memNode);
            AttachToParent(memNode);

            return node;
        }

        private kpbwn FindNode(atzyw node, bool activeOnly = false) {
            var key = kpbwn.bjctk(node.xximb);
            memoryNodes.TryGetValue(key, out kpbwn memNode);

            // With activeOnly, an existing but inactive record is reported as missing.
            return activeOnly && memNode != null && memNode.gbgjo == false ? null : memNode;
        }

        private atzyw CreateRenamedNode(atzyw node, string newName) {
            return jytbr(node.vzomv, newName, node.hgpop as jmdqe, new akaso());
        }

        /// <summary>
        /// Determines whether the stream of the content differs from
        /// the stream held by the node.
        /// </summary>
        private bool IsDifferentStream(NodeContent content, kpbwn memNode) {
            // Returns true when kdcsf is false or when the content's stream is a different
            // reference from the one the node holds.
            return !(memNode.kdcsf && memNode.ewflm == content.uoipn);
        }

        /// <summary>
        /// Couples a source record with its clone while CloneSubtree walks the tree.
        /// </summary>
        private struct NodePair {
            private kpbwn source;
            private kpbwn clone;
            public NodePair(kpbwn source, kpbwn clone) {
                this = default(NodePair);
                this.source = source;
                this.clone = clone;
            }

            public kpbwn Source => source;
            public kpbwn Clone => clone;
        }
        #endregion
    }
}
