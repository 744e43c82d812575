/*
 * Supplies pieces of a virtual file system built on Rebex.IO.FileSystem nodes. idsaa exposes a
 * gmyjy file handle as a seekable stream and keeps its own position and length in step with each
 * read, write and seek. tpojx is a link node that finds its target from its stored content, caches
 * it, and follows chains of links up to a fixed hop limit. elgkr indexes links by their own path
 * and by their parent's path, so a path that passes through a link can be rewritten onto the
 * target's path. frwug and its subclasses, such as nvrwt, present an existing node under an alias
 * path and send most queries to the owning jqsat file system.
 */
using Rebex.IO.FileSystem;

namespace swhhl
{
    /// <summary>
    /// Holds three independent boolean flags, all false after construction.
    /// </summary>
    internal class jxsyu
    {
        private bool firstFlag;

        private bool secondFlag;

        private bool thirdFlag;

        public jxsyu() {
            this.avcmv = false;
            this.uybmx = false;
            this.cdpyq = false;
        }

        public bool uybmx {
            get {
                return this.firstFlag;
            }
            set {
                this.firstFlag = value;
            }
        }

        public bool avcmv {
            get {
                return this.secondFlag;
            }
            set {
                this.secondFlag = value;
            }
        }

        public bool cdpyq {
            get {
                return this.thirdFlag;
            }
            set {
                this.thirdFlag = value;
            }
        }
    }

    /// <summary>
    /// Stream over a gmyjy file. The file does the data transfer, and this class tracks position
    /// and length locally so that Position and Length need no calls back to the file.
    /// </summary>
    internal class idsaa : uhstr
    {
        private readonly bool canRead;

        private readonly bool canWrite;

        private readonly gmyjy file;

        private long length;

        private long position;

        /// <summary>
        /// Bit flags from the constructor: bit 1 grants reading and bit 2 grants writing. For
        /// example, 3 gives both, 1 gives read-only and 2 gives write-only.
        /// </summary>
        private prmbk access;

        /// <summary>
        /// The stream starts at position 0, and the given length becomes the starting Length. A
        /// null file or a negative length is rejected before any field is set.
        /// </summary>
        public idsaa(gmyjy file, long length, prmbk access) {
            if ((null == file)) {
                throw new System.ArgumentNullException("file");
            }
            if ((length < 0)) {
                throw new System.ArgumentOutOfRangeException("length");
            }
            this.file = file;
            this.vmzam = access;
            this.position = 0;
            this.length = length;
            this.canRead = (1 == (((int)(access)) & 1));
            this.canWrite = (2 == (((int)(access)) & 2));
        }

        public prmbk vmzam {
            get {
                return this.access;
            }
            private set {
                this.access = value;
            }
        }

        public override bool CanRead {
            get {
                return this.canRead;
            }
        }

        public override bool CanSeek {
            get {
                return true;
            }
        }

        public override bool CanWrite {
            get {
                return this.canWrite;
            }
        }

        public override long Length {
            get {
                return this.length;
            }
        }

        public override long Position {
            get {
                return this.position;
            }
            // Seeks the file with origin 0 before storing the value, so the file cursor and the
            // cached position agree. If tailr throws, the cached position stays unchanged.
            set {
                this.file.tailr(0, value);
                this.position = value;
            }
        }

        public override void Flush() {
            this.file.ywxhu();
        }

        /// <summary>
        /// Position advances by the count the file reports, not by the count requested. A short
        /// read at the end therefore leaves Position exactly after the last byte returned.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count) {
            int read = this.file.toqtx(buffer, offset, count);
            this.position = (this.position + read);
            return read;
        }

        /// <summary>
        /// The position comes from tailr's return value, not from offset. This keeps relative seeks
        /// from the current point or the end correct. uoqny.rlprx converts the SeekOrigin to the
        /// file's own origin type.
        /// </summary>
        public override long Seek(long offset, System.IO.SeekOrigin origin) {
            this.position = this.file.tailr(uoqny.rlprx(origin), offset);
            return this.position;
        }

        /// <summary>
        /// Sends an nlsqz in which only the length is set and every other field is null or default,
        /// so the change should be limited to the size. The cached length is updated only after
        /// srppc returns.
        /// </summary>
        public override void SetLength(long value) {
            ((dcunm)(this.file)).srppc(new nlsqz(default(Rebex.IO.ItemType?), default(wyztx?), null, value, default(System.DateTime?), default(System.DateTime?), default(System.DateTime?)));
            this.length = value;
        }

        /// <summary>
        /// Position advances by the full count passed to rulyr. Length grows only when a write ends
        /// past it. For example, with length 10 and position 8, writing 5 bytes gives position 13
        /// and length 13, while writing 1 byte gives position 9 and leaves length at 10.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count) {
            this.file.rulyr(buffer, offset, count);
            this.position = (this.position + count);
            if ((this.position > this.length)) {
                this.length = this.position;
            }
        }

        /// <summary>
        /// Calls fujmw(true) on the file before the base kycwa runs.
        /// </summary>
        protected override void kycwa() {
            ((dcunm)(this.file)).fujmw(true);
            base.kycwa();
        }
    }

    /// <summary>
    /// Link node. Its target is either given to the constructor or found later from the path text
    /// stored in its content. Once found, the target is cached in the target field.
    /// </summary>
    internal class tpojx : covls, shzee
    {
        public const string erukm = "Invalid link. TargetNode is unavailable";

        public const string fbgdv = "Link {0} Maximum {1} redirects exceeded.";

        /// <summary>
        /// Shared failure result returned whenever a target path is empty or cannot be found.
        /// </summary>
        public static readonly hrajn ilhft = hrajn.lihab("Invalid link. TargetNode is unavailable");

        /// <summary>
        /// Created once per process. It is the key passed to htkdj.rikzy when the content read for
        /// target lookup is wrapped.
        /// </summary>
        private static readonly System.Guid contentCacheKey = System.Guid.NewGuid();

        private ntvjs target;

        public tpojx(string name, ntvjs target, ntvjs parent = null, jqsat fileSystem = null, NodeAttributes attributes = null, NodeTimeInfo timeInfo = null, object tag = null)
            : 
                base(name, NodeType.Link, parent, fileSystem, attributes, false, timeInfo, tag) {
            this.target = target;
        }

        /// <summary>
        /// Resolves the whole chain first and throws FileSystemException if any step fails. On
        /// success it returns the immediate target, not the final non-link node that gzati returns.
        /// </summary>
        public ntvjs nnupq {
            get {
                hrajn resolution = this.upjfo();
                if (!resolution.anjcn) {
                    throw new FileSystemException(resolution.hqypu);
                }
                return this.target;
            }
        }

        public ntvjs gzati() {
            hrajn resolution = this.upjfo();
            if (!resolution.anjcn) {
                throw new FileSystemException(resolution.hqypu);
            }
            return resolution.uzcco;
        }

        /// <summary>
        /// Resolves a single step only. A cached target wins. Otherwise the content is read,
        /// decoded to a path by djdmc.vaqsz, and looked up through the file system's aznbu. A null
        /// content, a null stream or an empty path all yield ilhft. The target is cached only when
        /// aznbu returns a node; a lookup that returns nothing also yields ilhft.
        /// </summary>
        public hrajn mmjsb() {
            if (null != this.target) {
                return hrajn.kvber(this.target);
            }
            Rebex.IO.FileSystem.NodeContent content = htkdj.rikzy<xdnbv, Rebex.IO.FileSystem.NodeContent>(this.ReadContent, contentCacheKey).Invoke(xdnbv.hnihb);
            string targetPath = null;
            if (null != content) {
                using (System.IO.Stream stream = content.GetStream()) {
                    targetPath = (null != stream) ? djdmc.vaqsz(stream) : null;
                }
            }
            if (string.IsNullOrEmpty(targetPath)) {
                return tpojx.ilhft;
            }
            this.target = ((srpsr)(this.wvuww)).aznbu((ghgjg)(targetPath));
            if (null != this.target) {
                return hrajn.kvber(this.target);
            }
            return tpojx.ilhft;
        }

        /// <summary>
        /// Follows links until it reaches a non-link node, stopping at the first failing step. hops
        /// counts the single-step resolutions made. If the 20th one still lands on a link, the
        /// result is a failure that names this link and the limit. So a chain of 19 links ending at
        /// a file succeeds, and a chain of 20 links fails.
        /// </summary>
        public hrajn upjfo() {
            hrajn resolution = this.mmjsb();
            if (!resolution.anjcn) {
                return resolution;
            }
            ntvjs node = resolution.uzcco;
            int hops = 1;
            while (node.tbypv) {
                hrajn step = ((shzee)(node)).mmjsb();
                if (!step.anjcn) {
                    return step;
                }
                node = step.uzcco;
                hops++;
                if ((node.tbypv && (20 == hops))) {
                    return hrajn.lihab(uaoox.xvlpx("Link {0} Maximum {1} redirects exceeded.", this.hlkku, 20));
                }
            }
            // Even a non-link end node must pass vvtjk, which asks the file system about the node.
            // Otherwise the shared failure ilhft is returned.
            if (node.vvtjk()) {
                return hrajn.kvber(node);
            }
            return tpojx.ilhft;
        }

        /// <summary>
        /// Sets the content to read-only bytes built by djdmc.ymfxi from the target's path before
        /// the base step runs. Reading nnupq here throws if the chain does not resolve.
        /// </summary>
        protected override void znazn() {
            base.vwgkm(Rebex.IO.FileSystem.NodeContent.CreateReadOnlyContent(djdmc.ymfxi(this.nnupq.cysun)));
            base.znazn();
        }

        /// <summary>
        /// The base result is kept. mmjsb is then called only for its side effect: it returns at
        /// once if a target is cached, and otherwise tries to load and cache one.
        /// </summary>
        protected override bool bgngi(ntvjs node) {
            bool result = base.bgngi(node);
            this.mmjsb();
            return result;
        }

        /// <summary>
        /// Copies the link under a new parent with the same name, attributes, time info and tag.
        /// The copy is handed the already-resolved target, so it does not have to read content
        /// again.
        /// </summary>
        protected override ntvjs ukxye(nvojl parent) {
            return new tpojx(this.hlkku, this.nnupq, parent, this.wvuww, this.wejgd, this.prsbp, this.nflor);
        }

        private Rebex.IO.FileSystem.NodeContent ReadContent(xdnbv state) {
            return this.deeop(Rebex.IO.FileSystem.NodeContentParameters.ReadAccess);
        }
    }

    /// <summary>
    /// Alias wrapper for a link. Its four link members forward unchanged to the wrapped link, so
    /// resolution and caching happen on that link.
    /// </summary>
    internal class nvrwt : frwug
    {
        private readonly shzee link;

        public nvrwt(shzee link, ghgjg aliasPath, ntvjs parent, jqsat fileSystem = null)
            : 
                base(link, aliasPath, parent, fileSystem) {
            this.link = link;
        }

        public ntvjs nnupq {
            get {
                return this.link.nnupq;
            }
        }

        public ntvjs gzati() {
            return this.link.gzati();
        }

        public hrajn mmjsb() {
            return this.link.mmjsb();
        }

        public hrajn upjfo() {
            return this.link.upjfo();
        }
    }

    /// <summary>
    /// Link registry with two indexes: link path to link, and parent path to the links directly
    /// under it. Both must be updated together, and sbpom and ylljj do that.
    /// </summary>
    internal class elgkr
    {
        private readonly bynag<ghgjg, shzee> linksByPath;

        private readonly bynag<ghgjg, hjjaw<ntvjs>> linksByParent;

        public elgkr() {
            this.linksByPath = new bynag<ghgjg, shzee>();
            this.linksByParent = new bynag<ghgjg, hjjaw<ntvjs>>();
        }

        /// <summary>
        /// Returns whether path was redirected, plus the resulting path. The link key is chosen by
        /// FindLinkPath. A path equal to that link's own path is not redirected and comes back
        /// unchanged. Otherwise the target's path is combined with the segments hzxsl yields from
        /// path.jrsen and the link path's blqbn value.
        /// </summary>
        public nmnsq<bool, ghgjg> sppoo(ghgjg path) {
            ghgjg linkPath = this.FindLinkPath(path);
            bool redirected = ((null != linkPath) && !linkPath.Equals(path));
            ghgjg result = path;
            if (redirected) {
                ntvjs target = this.linksByPath[linkPath].nnupq;
                System.Collections.Generic.IEnumerable<string> rest = yzjwh.hzxsl<string>(path.jrsen, linkPath.blqbn());
                result = ghgjg.hoydb(target.cysun, yzjwh.rldjs<string>(rest));
            }
            return mftmj.zyxzx<bool, ghgjg>(redirected, result);
        }

        /// <summary>
        /// Keeps the keys that pass path.wdvzu, orders them by blqbn, and takes the one npiyo
        /// selects. The result may be null when no key passes.
        /// </summary>
        private ghgjg FindLinkPath(ghgjg path) {
            return yzjwh.npiyo<ghgjg>(yzjwh.ajqke<ghgjg, int>(yzjwh.vbqbg<ghgjg>(this.linksByPath.Keys, path.wdvzu), key => key.blqbn()));
        }

        /// <summary>
        /// Does nothing unless the old node is a link. Otherwise the old entry is removed from both
        /// indexes and the new node is added under its own path.
        /// </summary>
        public void sbama(ntvjs oldNode, ghgjg path, ntvjs newNode) {
            if (!oldNode.tbypv) {
                return;
            }
            this.ylljj(oldNode);
            this.sbpom(newNode);
        }

        /// <summary>
        /// The node is stored via "as shzee", so a node that is not a shzee is stored as null under
        /// its path.
        /// </summary>
        public void sbpom(ntvjs node) {
            this.linksByPath.svudq(node.cysun, node as shzee);
            this.AddToParentIndex(node);
        }

        /// <summary>
        /// Adds the node to the collection already stored for its parent, or to a new one. If qguxh
        /// finds an entry for the key, the update delegate instead returns a fresh collection built
        /// by krfzj from both collections.
        /// </summary>
        private void AddToParentIndex(ntvjs node) {
            hjjaw<ntvjs> links;
            ghgjg parentPath = node.cysun.xgjml;
            this.linksByParent.TryGetValue(parentPath, out links);
            links = links ?? new hjjaw<ntvjs>();
            links.itjof(node);
            this.linksByParent.qguxh(parentPath, links, (key, existing) => {
                hjjaw<ntvjs> merged = new hjjaw<ntvjs>();
                merged.oayez(yzjwh.krfzj<ntvjs>(links, existing));
                return merged;
            });
        }

        /// <summary>
        /// Returns null when no link is registered at exactly this path.
        /// </summary>
        public ntvjs mdkpy(ghgjg path) {
            shzee link;
            this.linksByPath.TryGetValue(path, out link);
            return link;
        }

        public void ylljj(ntvjs node) {
            shzee removed;
            this.linksByPath.vojvb(node.cysun, out removed);
            this.RemoveFromParentIndex(node);
        }

        /// <summary>
        /// Removes every entry under the parent whose path equals the node's path. It repeats until
        /// mvgep accepts the collection for that key, and returns quietly if the parent has no
        /// entry.
        /// </summary>
        private void RemoveFromParentIndex(ntvjs node) {
            hjjaw<ntvjs> links;
            ghgjg parentPath = node.cysun.xgjml;
            do {
                if (!this.linksByParent.TryGetValue(parentPath, out links)) {
                    return;
                }
                uhyjs.zubyg<ntvjs>(yzjwh.vbqbg<ntvjs>(links, item => item.cysun.Equals(node.cysun)), item => links.wecbq(item));
            }while (!this.linksByParent.mvgep(parentPath, links, links));
        }

        public bool jqyyh(ghgjg path) {
            return this.linksByPath.ContainsKey(path);
        }

        /// <summary>
        /// Looks the node's own path up as a parent key, so the result is the links directly inside
        /// it. When there are none it returns an empty sequence, never null.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ntvjs> eqhec(ntvjs node) {
            hjjaw<ntvjs> links;
            this.linksByParent.TryGetValue(node.cysun, out links);
            System.Collections.Generic.IEnumerable<ntvjs> children = links;
            return children ?? yzjwh.chgyz<ntvjs>();
        }
    }

    /// <summary>
    /// Presents an existing node under another path, aliasPath. Type, enumeration and link flags
    /// come from the wrapped node. Size, attributes, time info, content and structural changes go
    /// through the file system with this wrapper as the subject. Two wrappers are equal when their
    /// alias paths are equal.
    /// </summary>
    internal abstract class frwug : ntvjs, System.Collections.Generic.IEnumerable<ntvjs>, pixos, uixvj, System.IEquatable<frwug>
    {
        /// <summary>
        /// One constructor per node type: Directory, File and Link. Any other type has no entry, so
        /// hadye's lookup throws KeyNotFoundException.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<NodeType, bnull<ntvjs, ghgjg, ntvjs, jqsat, ntvjs>> nodeFactories;

        private readonly ntvjs parent;

        private readonly pixos notifier;

        private readonly uixvj wrapper;

        private readonly ntvjs node;

        private readonly jqsat fileSystem;

        private bool pathInvalidated;

        private ghgjg aliasPath;

        private object tag;

        static frwug() {
            nodeFactories = new System.Collections.Generic.Dictionary<NodeType, bnull<ntvjs, ghgjg, ntvjs, jqsat, ntvjs>>();
            nodeFactories.Add(NodeType.Directory, (node, aliasPath, parent, fileSystem) => new xrill(node as nvojl, aliasPath, parent, fileSystem));
            nodeFactories.Add(NodeType.File, (node, aliasPath, parent, fileSystem) => new ysskp(node as peupm, aliasPath, parent, fileSystem));
            nodeFactories.Add(NodeType.Link, (node, aliasPath, parent, fileSystem) => new nvrwt(node as shzee, aliasPath, parent, fileSystem));
        }

        /// <summary>
        /// When fileSystem is null, parent must be non-null, because the file system is then taken
        /// from the parent. Change notifications go to the node itself if it is a pixos, otherwise
        /// to ehwlq.wvfgi.
        /// </summary>
        protected frwug(ntvjs node, ghgjg aliasPath, ntvjs parent, jqsat fileSystem) {
            if ((null == node)) {
                throw new System.ArgumentNullException("vfsNode");
            }
            if ((null == aliasPath)) {
                throw new System.ArgumentNullException("aliasPath");
            }
            this.node = node;
            this.fknuf = aliasPath;
            this.parent = parent;
            this.fileSystem = fileSystem??parent.wvuww;
            this.notifier = (null != (object)node as pixos) ? ((pixos)node) : ehwlq.wvfgi;
            this.wrapper = ((null != (object)node as uixvj) ? ((uixvj)node) : null);
            this.pathInvalidated = false;
        }

        public ghgjg fknuf {
            get {
                return this.aliasPath;
            }
            private set {
                this.aliasPath = value;
            }
        }

        public ntvjs pylyo {
            get {
                return this.parent;
            }
        }

        /// <summary>
        /// Compares alias paths only. Two wrappers of different nodes are equal if they sit at the
        /// same alias path.
        /// </summary>
        public bool Equals(swhhl.frwug other) {
            if ((null == other)) {
                return false;
            }
            if ((object.ReferenceEquals(this, other) == true)) {
                return true;
            }
            return object.Equals(this.fknuf, other.fknuf);
        }

        public void csrsx() {
            this.notifier.csrsx();
        }

        public void pazbh() {
            this.notifier.pazbh();
        }

        public void jpctl(jqsat fileSystem) {
            this.notifier.jpctl(fileSystem);
        }

        /// <summary>
        /// Marks the alias path stale so the next cysun read asks the file system for a new one,
        /// then passes the notification on.
        /// </summary>
        public void muvwx() {
            this.pathInvalidated = true;
            this.notifier.muvwx();
        }

        public System.Collections.Generic.IEnumerator<ntvjs> GetEnumerator() {
            return this.node.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return this.node.GetEnumerator();
        }

        public jqsat wvuww {
            get {
                return this.fileSystem;
            }
        }

        public string xliss {
            get {
                return this.fileSystem.celuh;
            }
        }

        public string hlkku {
            get {
                return this.fknuf.mgxxe;
            }
        }

        public string qkmrl {
            get {
                return this.fknuf.vbrht;
            }
        }

        /// <summary>
        /// Recomputes the path once after each invalidation. Members that read fknuf directly, such
        /// as hlkku, qkmrl, ghqgj, Equals and GetHashCode, still see the old path until cysun has
        /// been read.
        /// </summary>
        public ghgjg cysun {
            get {
                if (this.pathInvalidated) {
                    this.pathInvalidated = false;
                    this.fknuf = this.wvuww.saaob(this);
                }
                return this.fknuf;
            }
        }

        public NodeType yrigs {
            get {
                return this.node.yrigs;
            }
        }

        public ntvjs sxsph {
            get {
                return this.pylyo;
            }
        }

        public bool lxoyt {
            get {
                return this.node.lxoyt;
            }
        }

        public bool ghqgj {
            get {
                return this.fknuf.wkkrk;
            }
        }

        public bool vcihb {
            get {
                return this.node.vcihb;
            }
        }

        public bool tbypv {
            get {
                return this.node.tbypv;
            }
        }

        public long iqbae {
            get {
                return this.wvuww.tzmen(this);
            }
        }

        public NodeAttributes wejgd {
            get {
                return this.wvuww.pgzxq(this);
            }
        }

        public NodeTimeInfo prsbp {
            get {
                return this.wvuww.tncia(this);
            }
        }

        /// <summary>
        /// True when vvtjk reports false for this wrapper.
        /// </summary>
        public bool getsl {
            get {
                return (false == this.vvtjk());
            }
        }

        public object nflor {
            get {
                return this.tag;
            }
            set {
                this.tag = value;
            }
        }

        /// <summary>
        /// Same query as tlhym, but passes the unchecked value (NodeType)(-1) in place of a
        /// specific type.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ntvjs> ciiqx() {
            return this.wvuww.rhcck<ntvjs>(this, unchecked((NodeType)(-1)));
        }

        public System.Collections.Generic.IEnumerable<ntvjs> tlhym(NodeType type) {
            return this.wvuww.rhcck<ntvjs>(this, type);
        }

        public Rebex.IO.FileSystem.NodeContent deeop(Rebex.IO.FileSystem.NodeContentParameters parameters) {
            return this.wvuww.kdtjr(this, parameters);
        }

        public ntvjs zitjv() {
            return this.wvuww.gaboc(this.pylyo, this);
        }

        public ntvjs bvtyd() {
            return this.wvuww.wztyt(this);
        }

        public ntvjs yqjhn(string name) {
            return this.wvuww.xfzdk(this, name);
        }

        public ntvjs cytzj(ntvjs target) {
            return this.wvuww.apwkh(this, target);
        }

        public ntvjs qostp(ntvjs target) {
            return this.wvuww.xiqdb(this, target);
        }

        public ntvjs vwgkm(Rebex.IO.FileSystem.NodeContent content) {
            return this.wvuww.gzpri(this, content);
        }

        public ntvjs anjum(NodeAttributes attributes) {
            return this.wvuww.nhlzg(this, attributes);
        }

        public ntvjs udtxb(NodeTimeInfo timeInfo) {
            return this.wvuww.etmnd(this, timeInfo);
        }

        public bool vvtjk() {
            return ((srpsr)(this.wvuww)).nsbyn(this);
        }

        /// <summary>
        /// Ignores newParent and returns this same wrapper.
        /// </summary>
        public ntvjs avkui(nvojl newParent) {
            return this;
        }

        public bool ndpmr(kgbsq<ntvjs, bool> predicate) {
            return this.node.ndpmr(predicate);
        }

        public ghgjg ifnnt() {
            return gnqmj.pobuz(this);
        }

        public fbpdf gbgzt {
            get {
                if ((null != this.wrapper)) {
                    return this.wrapper.gbgzt;
                }
                return null;
            }
        }

        /// <summary>
        /// Unwraps all the way down when the wrapped node is itself a wrapper, while ixdkp returns
        /// only the immediate wrapped node.
        /// </summary>
        public ntvjs gxtex() {
            if ((null != this.wrapper)) {
                return this.wrapper.gxtex();
            }
            return this.node;
        }

        public ntvjs ixdkp() {
            return this.node;
        }

        /// <summary>
        /// Requires the exact same runtime type, so an nvrwt never equals an xrill, even at the
        /// same alias path.
        /// </summary>
        public override bool Equals(object obj) {
            if ((null == obj)) {
                return false;
            }
            if ((object.ReferenceEquals(this, obj) == true)) {
                return true;
            }
            if ((obj.GetType() != this.GetType())) {
                return false;
            }
            return this.Equals(((frwug)(obj)));
        }

        public override string ToString() {
            return uaoox.xvlpx("Path: {0}, Type: {1}", this.fknuf, this.yrigs);
        }

        public override int GetHashCode() {
            return (null != this.fknuf) ? this.fknuf.GetHashCode() : 0;
        }

        public static bool operator ==(swhhl.frwug left, swhhl.frwug right) {
            return object.Equals(left, right);
        }

        public static bool operator !=(swhhl.frwug left, swhhl.frwug right) {
            return (false == object.Equals(left, right));
        }

        /// <summary>
        /// Builds a wrapper of the right kind for node. It rejects a null node, a null alias path,
        /// and an alias equal to ghgjg.iykdu. Unless force is set, a node whose path already equals
        /// aliasPath is returned unchanged. An existing wrapper is unwrapped first, so wrappers are
        /// not stacked. The factory is chosen by the original node's type.
        /// </summary>
        public static ntvjs hadye(ntvjs node, ghgjg aliasPath, ntvjs parent, jqsat fileSystem, bool force = false) {
            if ((null == node)) {
                throw new System.ArgumentNullException("node");
            }
            if ((null == aliasPath)) {
                throw new System.ArgumentNullException("aliasPath");
            }
            if (object.Equals(aliasPath, ghgjg.iykdu)) {
                throw new System.ArgumentException("aliasPath");
            }
            if (((false == force) && object.Equals(node.cysun, aliasPath))) {
                return node;
            }
            uixvj wrapped = node as uixvj;
            ntvjs source = (null == wrapped) ? node : wrapped.gxtex();
            return frwug.nodeFactories[node.yrigs].Invoke(source, aliasPath, parent, fileSystem);
        }

        public avecn forbg {
            get {
                return this.node.forbg;
            }
        }
    }
}
