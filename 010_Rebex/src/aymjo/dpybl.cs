/*
 * Keeps one entry per node in a dictionary and a list of child entries inside each entry, so
 * single lookups go through the dictionary while listing and moving walk the child lists. The
 * constructors build and register the root entry, and every later AddNode attaches its entry to
 * the parent's entry, so parents must be added before children. Rename and move both end in
 * MoveEntry, which clones the entry subtree breadth-first through CopyChildren, swaps it under the
 * parent, disposes and unregisters the old entries and registers the new ones. Content is read by
 * rewinding the stored stream, and written either by copying the incoming stream into the entry or
 * by adopting it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;
using System.Linq;

namespace aymjo
{
    // An in-memory file system provider.
    // Every node is kept as an entry holding its attributes, time information,
    // content buffer and child entries.

    internal class dpybl : aebeg
    {
        public const string mwndq = "RAM";
        private const string ProviderName = "MemoryVfsProvider";

        // stores the file system entries keyed by node
        private readonly Dictionary<string, npkuv> entries = new Dictionary<string, npkuv>();

        /// <summary>
        /// Set once by CreateRoot during construction and returned by efclq.
        /// </summary>
        private onxet rootNode;

        public dpybl(string name, params ghsrh[] nodes)
            : this(name, (wynkw)null, nodes)
        {
        }

        public dpybl(params ghsrh[] nodes)
            : this(mwndq, (wynkw)null, nodes)
        {
        }

        /// <summary>
        /// All other constructors chain here, so the base is initialised before CreateRoot
        /// registers the root entry.
        /// </summary>
        public dpybl(string name, wynkw location, params ghsrh[] nodes)
            : base(name, location, nodes)
        {
            // Must run before any node is added, because AttachToParent looks up the parent's
            // entry and dereferences it without a null check.
            CreateRoot();
        }

        public dpybl(string name)
            : this(name, (wynkw)null, hcmhs)
        {
        }

        public dpybl(string name, wynkw location)
            : this(name, location, hcmhs)
        {
        }

        public override string ToString()
        {
            return ProviderName;
        }

        protected override NodeAttributes woeca(ghsrh node)
        {
            // return node attributes
            var entry = GetEntry(node);
            // Uses the default activeOnly of false, so an entry whose dnkkw is false still reports
            // its attributes.
            return entry != null ? entry.gucmr : (NodeAttributes)null;
        }

        protected override NodeTimeInfo dwmem(ghsrh node)
        {
            // return time information
            var entry = GetEntry(node);
            return entry != null ? entry.owpvq : (NodeTimeInfo)null;
        }

        protected override ghsrh crotm(onxet parent, onxet node)
        {
            // The parent argument is not used; AddNode finds the parent entry through the node's
            // own pgiqu.
            return AddNode(node);
        }

        protected override ghsrh osssg(ghsrh source, ghsrh target)
        {
            // setup new node from source node
            if (source.mpmlb == this)
            {
                // get node entry
                var entry = GetEntry(source);
                if (entry == null)
                    throw new MissingNodeException(source.cwevv.pxgkx);

                // move the entry and its children to the target node
                var newNode = source.gsjfl(target as onxet);
                return MoveEntry(entry, newNode);
            }

            return base.osssg(source, target);
        }

        protected override ghsrh oozjh(onxet parent, rsthc node)
        {
            return AddNode(node);
        }

        protected override ghsrh xqrmk(onxet parent, dmqrs node)
        {
            ghsrh added = AddNode(node);
            // The freshly added entry's hgvyy is replaced with the stream hkvtd.ljhpe builds from
            // the cwevv of node.evgzm.
            GetEntry(added, false).hgvyy = hkvtd.ljhpe(node.evgzm.cwevv);
            return added;
        }

        protected override ghsrh wixmc(string name, onxet parent)
        {
            // With activeOnly set, a parent whose dnkkw is false yields no child, and pghjm must
            // also be set.
            var entry = GetEntry(parent, true);
            if (entry == null || !entry.pghjm)
                return null;

            // The name match ignores case, so "Readme.txt" finds a child named "README.TXT"; if
            // several active children match, List.Find returns the first in list order.
            var child = entry.ezkxc.Find(
                c => c.dnkkw && c.zqlyt.gxlco.Equals(name, StringComparison.OrdinalIgnoreCase)
            );

            return child != null ? child.zqlyt : (ghsrh)null;
        }

        protected override IEnumerable<ghsrh> motxp(
            onxet parent,
            NodeType nodeType
        )
        {
            var entry = GetEntry(parent, true);
            if (entry == null || !entry.pghjm)
                return new List<ghsrh>();

            // A child passes when its eozae shares at least one bit with the requested nodeType.
            if (nodeType != NodeType.Any)
                return entry.ezkxc.Where(
                    c => c.dnkkw && (c.zqlyt.eozae & nodeType) != 0
                ).Select(c => c.zqlyt);

            // The LINQ query is deferred, so it reads ezkxc only when the caller enumerates it.
            return entry.ezkxc.Where(
                c => c.dnkkw
            ).Select(
                c => c.zqlyt
            );
        }

        protected override ghsrh byjcs(ghsrh node)
        {
            // The key is computed up front so the dictionary entry can be removed before the entry
            // is detached from its parent.
            string key = npkuv.weupw(node.cwevv);
            var entry = GetEntry(node, false);
            if (entry != null)
            {
                entries.Remove(key);
                DetachFromParent(entry);
                DisposeEntry(node);
            }

            // A node without an entry is returned as is, without an exception.
            return node;
        }

        private void DisposeEntry(ghsrh node)
        {
            var entry = GetEntry(node);
            if (entry != null)
                entry.Dispose();
        }

        protected override bool pbvyf(ghsrh node)
        {
            var entry = GetEntry(node);
            // A node exists only if it has an entry and that entry's dnkkw is set.
            return entry != null && entry.dnkkw;
        }

        protected override long gfmlj(ghsrh node)
        {
            // return buffer length for file node
            var entry = GetEntry(node);

            // Only entries with vdzbr set report a length; a missing entry, a null buffer or
            // Stream.Null all give 0.
            var buffer = (entry != null && entry.vdzbr ? entry.hgvyy : null);
            if (buffer != null && !buffer.Equals(Stream.Null))
                return buffer.Length;

            return 0;
        }

        protected override NodeContent adrlt(ghsrh node, NodeContentParameters parameters)
        {
            Stream buffer = GetEntry(node, false).hgvyy;
            // Rewinding lets every read start at the beginning of the stored stream; the node must
            // have an entry, since there is no null check.
            buffer.Position = 0;
            return NodeContent.mrnbp(buffer, node, false);
        }

        protected override onxet efclq()
        {
            return rootNode;
        }

        protected override ghsrh hzrht(ghsrh node, string newName)
        {
            // return new node for specified name
            var entry = GetEntry(node, false);
            if (entry == null)
                throw new MissingNodeException(node.cwevv.pxgkx);

            // create the renamed node and move the entry to it
            var renamed = CreateRenamedNode(node, newName);
            return MoveEntry(entry, renamed);
        }

        // sets the file system node attributes
        protected override ghsrh jmtfs(ghsrh node, NodeAttributes attributes)
        {
            // return node
            var entry = GetEntry(node, false);
            // The node must already have an entry; the attributes object is stored as given.
            entry.gucmr = attributes;
            return entry.zqlyt;
        }

        // sets the file system node time information
        protected override ghsrh hwfqy(ghsrh node, NodeTimeInfo timeInfo)
        {
            // return node
            var entry = GetEntry(node, false);
            entry.owpvq = timeInfo;
            return entry.zqlyt;
        }

        // sets contents of specified node to specified stream
        protected override ghsrh lmght(ghsrh node, NodeContent content)
        {
            // return node
            var entry = GetEntry(node, false);

            // Example: if vdzbr is set and content.cwbjc is the very stream held in hgvyy, the
            // stream is only rewound and reassigned; in every other case it is copied through
            // gezxh.
            if (MustCopyContent(content, entry))
            {
                var stream = content.GetStream();
                stream.Position = 0;
                entry.gezxh(stream);
            }
            else
            {
                var stream = content.cwbjc;
                stream.Position = 0;
                entry.hgvyy = stream;
            }

            return entry.zqlyt;
        }

        // returns user specific information
        protected override object onfzd(ghsrh node, string key)
        {
            var entry = GetEntry(node, false);
            if (entry == null)
                return null;

            // qsfcs yields a pair whose Item1 tells whether the key was found; a missing key or a
            // missing entry both give null.
            var value = entry.xqjip.qsfcs(key);
            return value.Item1 ? value.Item2 : null;
        }

        // disposes all entries
        protected override void jedsu(bool disposing)
        {
            if (disposing)
            {
                // ToList takes a snapshot of the values, which are all disposed before the
                // dictionary is cleared.
                entries.Values.ToList().ForEach(e => e.Dispose());
                entries.Clear();
            }

            base.jedsu(disposing);
        }

        // sets user specific information
        protected override object arumk(ghsrh node, string key, object value)
        {
            var entry = GetEntry(node, false);
            // The node must already have an entry; the value is returned unchanged to the caller.
            entry.xqjip.tpuyf(key, value);
            return value;
        }

        private ghsrh MoveEntry(npkuv entry, ghsrh target)
        {
            npkuv newEntry = entry.wquih(target, false);
            var added = new List<npkuv> { newEntry };
            var removed = new List<npkuv> { entry };

            // After this call, added holds every new entry of the subtree and removed holds every
            // old one, the top entries included.
            CopyChildren(entry, newEntry, added, removed);

            // Both calls find the parent through the entry's node, so for a rename the old entry
            // leaves and the new one joins the same child list.
            DetachFromParent(entry);
            AttachToParent(newEntry);

            // Old entries leave the dictionary before new ones are added because Dictionary.Add
            // throws on a duplicate key, which would happen if a new entry's trzkv equalled an old
            // one.
            removed.ForEach(e =>
            {
                entries.Remove(e.trzkv);
                e.Dispose();
            });

            added.ForEach(e =>
            {
                Register(e);
                // Setting dnkkw makes the new entries visible to active-only lookups and to pbvyf.
                e.dnkkw = true;
            });

            // ppsjq is given every node of the new subtree, not just its top node.
            ppsjq(added.Select(e => e.zqlyt).ToArray());
            return target;
        }

        private void AttachToParent(npkuv entry)
        {
            // The parent entry is looked up through pgiqu and must exist; a missing one ends in a
            // NullReferenceException.
            GetEntry(entry.zqlyt.pgiqu).ezkxc.Add(entry);
        }

        private void DetachFromParent(npkuv entry)
        {
            GetEntry(entry.zqlyt.pgiqu).ezkxc.Remove(entry);
        }

        private void CopyChildren(
            npkuv source,
            npkuv target,
            List<npkuv> added,
            List<npkuv> removed
        )
        {
            // The queue walks the tree level by level, pairing each source entry with its copy.
            var queue = new Queue<CopyStep>();
            queue.Enqueue(new CopyStep(source, target));
            while (queue.Count > 0)
            {
                var step = queue.Dequeue();
                var sourceEntry = step.Source;
                var targetEntry = step.Target;

                // Children are copied only under target nodes whose gvuww is set; other steps are
                // skipped without queuing anything.
                if (!targetEntry.zqlyt.gvuww)
                    continue;

                var targetNode = targetEntry.zqlyt as onxet;
                foreach (var child in sourceEntry.ezkxc)
                {
                    // Each child gets a new node built by gsjfl under the target node, and a new
                    // entry through wquih.
                    var copy = child.wquih(child.zqlyt.gsjfl(targetNode), false);
                    targetEntry.ezkxc.Add(copy);
                    added.Add(copy);
                    removed.Add(child);
                }

                // Children are paired by index, which holds only while the copies were appended in
                // the same order to a target list that had no other entries; example: source
                // children [a, b] give copies [a', b'] and queue (a, a') then (b, b').
                for (
                    int i = 0;
                    i < sourceEntry.ezkxc.Count;
                    queue.Enqueue(new CopyStep(sourceEntry.ezkxc[i], targetEntry.ezkxc[i])), i++
                    );
            }
        }

        private void Register(npkuv entry)
        {
            // Dictionary.Add throws if an entry with the same trzkv is already registered.
            entries.Add(entry.trzkv, entry);
        }

        private void CreateRoot()
        {
            // add root node
            var root = new xebjr(neuad, null, this, null, true, null, null);
            // The root entry is registered but never attached, since it has no parent entry.
            Register(new npkuv(root, true));
            rootNode = root;
        }

        private ghsrh AddNode(ghsrh node)
        {
            // create new entry for the node and add it to the parent entry
            var entry = new npkuv(node, true);
            Register(entry);
            AttachToParent(entry);
            return node;
        }

        private npkuv GetEntry(
            ghsrh node,
            bool activeOnly = false
        )
        {
            // return node entry with specified node token
            npkuv entry;
            entries.TryGetValue(npkuv.weupw(node.cwevv), out entry);
            // Example: an entry whose dnkkw is false comes back as null when activeOnly is true
            // and as itself otherwise; an unknown node gives null either way.
            return (activeOnly && entry != null && !entry.dnkkw) ? null : entry;
        }

        private ghsrh CreateRenamedNode(
            ghsrh node,
            string newName
        )
        {
            // setup new virtual node
            return wvrma(
                node.eozae,
                newName,
                node.pgiqu as onxet,
                new qgalv()
            );
        }

        // returns false only if the content already wraps the entry's own buffer
        private bool MustCopyContent(
            NodeContent content,
            npkuv entry
        )
        {
            // An entry with vdzbr unset always needs a copy, whatever stream the content holds.
            return !entry.vdzbr || (entry.hgvyy != content.cwbjc);
        }

        private struct CopyStep
        {
            // pairs a source entry with the entry it is copied to

            private npkuv source;
            private npkuv target;

            public CopyStep(npkuv source, npkuv target)
            {
                this.source = source;
                this.target = target;
            }

            public npkuv Source
            {
                get { return source; }
            }

            public npkuv Target
            {
                get { return target; }
            }
        }
    }
}
