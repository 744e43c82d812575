/*
 * Implements node operations for a virtual file system that can hold nodes belonging to other
 * owners. Most operations first test whether a node belongs to this instance by comparing its
 * xliss with celuh. Foreign nodes go to their owner, found through zisbc or node.wvuww. Own nodes
 * either go to a per-node hook or, when lpmfu is false, are served from data stored on the node.
 * Validators throw before work starts, protected raisers publish events, and four NodeType-keyed
 * delegate tables select per-type handlers. The nested wqgkg helpers run functions through the
 * rapij dispatcher after checking that the instance is not disposed.
 */
namespace swhhl {

    /// <summary>
    /// Provides methods for VFS plugin implementation.
    /// </summary>
    internal abstract partial class twsmp : lynia, jqsat, fbpdf, ybjns, System.IDisposable, srpsr, phfgd, qcjop, System.IEquatable<twsmp> {
        /// <summary>
        /// The handler is copied into a local before the null test, so an unsubscribe that happens
        /// between the test and the call cannot cause a null invocation. The other raisers below
        /// follow the same pattern, each with its own event field.
        /// </summary>
        protected virtual void penfl(nnlvb<nmnsq<ntvjs, ntvjs>> args) {
            System.EventHandler<nnlvb<nmnsq<ntvjs, ntvjs>>> handler = twjlt;
            if (handler != null) {
                handler.Invoke((System.Object)this, args);
            }
        }

        /// <summary>
        /// A shared sentinel returned by the default usujf and by bebfv after a store is handed to
        /// a foreign owner. Callers can compare against it by reference, so a stored null stays
        /// distinguishable from "no value returned".
        /// </summary>
        public static readonly global::System.Object lvvdd = new global::System.Object();

        /// <summary>
        /// The default lookup returns null for every key. uiuwc casts this result to T, so with
        /// this default only a reference or nullable T yields a usable result.
        /// </summary>
        protected virtual global::System.Object llwds(ntvjs node, System.String key) {
            return null;
        }

        /// <summary>
        /// The default store ignores the value and reports the sentinel lvvdd instead of a previous
        /// value.
        /// </summary>
        protected virtual global::System.Object usujf(ntvjs node, System.String key, System.Object value) {
            return twsmp.lvvdd;
        }

        /// <summary>
        /// Raises mvzur with the same copy-then-invoke pattern as penfl.
        /// </summary>
        protected virtual void djnwl(zfupr<nmnsq<ntvjs, System.String>> args) {
            System.EventHandler<zfupr<nmnsq<ntvjs, System.String>>> handler = mvzur;
            if (handler != null) {
                handler.Invoke((System.Object)this, args);
            }
        }

        protected virtual void rbusf(nnlvb<sghhr<ntvjs, System.String, System.Object>> args) {
            System.EventHandler<nnlvb<sghhr<ntvjs, System.String, System.Object>>> handler = rghpq;
            if (handler != null) {
                handler.Invoke((System.Object)this, args);
            }
        }

        protected virtual void sgrvw(nnlvb<sghhr<ntvjs, System.String, System.Object>> args) {
            System.EventHandler<nnlvb<sghhr<ntvjs, System.String, System.Object>>> handler = nevvz;
            if (handler != null) {
                handler.Invoke((System.Object)this, args);
            }
        }

        protected virtual void bmkmu(zfupr<sghhr<ntvjs, System.String, System.Object>> args) {
            System.EventHandler<zfupr<sghhr<ntvjs, System.String, System.Object>>> handler = hcltm;
            if (handler != null) {
                handler.Invoke((System.Object)this, args);
            }
        }

        protected virtual void szoos(nnlvb<sghhr<ntvjs, System.String, System.Object>> args) {
            System.EventHandler<nnlvb<sghhr<ntvjs, System.String, System.Object>>> handler = plyja;
            if (handler != null) {
                handler.Invoke((System.Object)this, args);
            }
        }

        protected virtual void dytck(nnlvb<nmnsq<ntvjs, System.String>> args) {
            System.EventHandler<nnlvb<nmnsq<ntvjs, System.String>>> handler = vdson;
            if (handler != null) {
                handler.Invoke((System.Object)this, args);
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="twsmp"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void xohly(System.Boolean disposing) {
            // Managed cleanup runs only when disposing is true. The finalizer passes false, so on
            // that path neither znppf nor rapij is touched.
            if (disposing) {
                znppf();
                rapij.Dispose();
            }
        }

        /// <summary>
        /// Raises wgtuu.
        /// </summary>
        protected virtual void sttll(zfupr<ntvjs> args) {
            System.EventHandler<zfupr<ntvjs>> handler = wgtuu;
            if (handler != null) {
                handler.Invoke((System.Object)this, args);
            }
        }

        /// <summary>
        /// Raises divlj with a node/NodeTimeInfo pair.
        /// </summary>
        protected virtual void dxzll(nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>> args) {
            System.EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>> handler = divlj;
            if (handler != null) {
                handler.Invoke((System.Object)this, args);
            }
        }

        protected virtual void nwvwr(zfupr<ntvjs> args) {
            System.EventHandler<zfupr<ntvjs>> handler = wtvnp;
            if (handler != null) {
                handler.Invoke((System.Object)this, args);
            }
        }

        protected virtual void xrzvs(nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>> args) {
            System.EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>> handler = vepts;
            if (handler != null) {
                handler.Invoke((System.Object)this, args);
            }
        }
        /// <summary>
        /// Hands the sequence, cast to the non-generic IEnumerable, to yzjwh.dnvdj&lt;TNode&gt;.
        /// ubutj feeds this result into yzjwh.lvsya.
        /// </summary>
        private System.Collections.Generic.IEnumerable<TNode> yaydz<TNode>(System.Collections.Generic.IEnumerable<ntvjs> nodes) where TNode : class, ntvjs {
            return yzjwh.dnvdj<TNode>((System.Collections.IEnumerable)nodes);
        }

        private System.Collections.Generic.IEnumerable<TNode> ubutj<TNode>(System.Collections.Generic.IEnumerable<ntvjs> nodes) where TNode : class, ntvjs {
            return yzjwh.lvsya<TNode>(this.yaydz<TNode>(nodes));
        }

        /// <summary>
        /// A foreign node is checked by its owner's nsbyn, reached through the srpsr cast. An own
        /// node is checked by obhjx.
        /// </summary>
        private System.Boolean jcgkd(ntvjs node) {
            if (!this.xwxew(node)) {
                return ((srpsr) this.zisbc(node)).nsbyn(node);
            }
            return this.obhjx(node);
        }

        /// <summary>
        /// When eidky.krlxu is set, the lookup returns null without consulting rjbpl. Otherwise the
        /// path is resolved through rjbpl.mdkpy.
        /// </summary>
        private ntvjs gmest(ghgjg path) {
            if (eidky.krlxu) {
                return null;
            }
            return rjbpl.mdkpy(path);
        }

        /// <summary>
        /// The || short-circuits, so the wkzmp delegate is invoked only when bxhfw.jqyyh returns
        /// false.
        /// </summary>
        private System.Boolean onmzs(ghgjg path) {
            return bxhfw.jqyyh(path) || this.wkzmp.Invoke(path);
        }

        private System.Boolean vrneu(ghgjg path, ntvjs node) {
            // True only for an own node whose sxsph is null or whose sxsph path differs from path.
            // The object cast turns the null test into a reference comparison that bypasses any
            // overloaded == on the type.
            return this.xwxew(node) && ((System.Object)node.sxsph == null || path != node.sxsph.cysun);
        }

        private jqsat zisbc(ntvjs node) {
            // The owner is resolved by bxdap.yvimm from the node together with its wvuww.
            return bxdap.yvimm(node, node.wvuww);
        }

        private ntvjs qgqfb(ghgjg path) {
            // Folds the segments produced by hzxsl(path, 1) through wdwwz. The fold is seeded with
            // a purzn holding the root from burqk and created=false, each step runs bpsxu, and the
            // selector returns the final bnfqn directory.
            return yzjwh.wdwwz<string, twsmp.purzn, nvojl>(yzjwh.hzxsl<string>((System.Collections.Generic.IEnumerable<string>) path, 1), new twsmp.purzn(this.burqk(), false), this.crmzm(), delegate(twsmp.purzn state) {
                return state.bnfqn;
            });
        }

        private System.Boolean pppwy() {
            // True when bxdap.nkwdr is false or qhvak.beenz is true. Both znppf and egyod do
            // nothing unless this holds.
            return !bxdap.nkwdr || qhvak.beenz;
        }

        private void znppf() {
            if (this.pppwy()) {
                bxdap.alqko(this.celuh);
            }
        }

        /// <summary>
        /// Unmounts the current node and all its first level subnodes.
        /// </summary>
        private void ymfck() {
            // The closure is built before the guards because its xmxlh callback needs this
            // instance and the root captured below.
            twsmp.zjrvs closure = new twsmp.zjrvs();
            closure.tlqmw = this;
            // When hcsxs is false, the whole method is queued on rapij through tvdsw and the
            // current call returns without doing work.
            if (!this.hcsxs) {
                this.rapij.tvdsw(new gjscr(this.ymfck));
                return;
            }
            // cltjc is set before any work, so a nested or repeated call returns at once. After
            // success it stays set, so the unmount runs at most once.
            if (this.cltjc) {
                return;
            }
            this.cltjc = true;
            try {
                closure.qrpkd = this.burqk();
                this.kvasj(closure.qrpkd, this.gdmhz);
                // Applies xmxlh to each node in zgddb. Each call sees the root stored in qrpkd and
                // this instance through the closure.
                this.zgddb.ForEach(new System.Action<ntvjs>(closure.xmxlh));
                if (eidky.jytyb) {
                    this.gtnki();
                }
            } catch (System.Exception ex) {
                // On failure the flag is cleared and the method is queued again, so a later
                // attempt can run. The original exception is kept as the inner exception of the
                // FileSystemException.
                this.cltjc = false;
                this.rapij.tvdsw(new gjscr(this.ymfck));
                throw new Rebex.IO.FileSystem.FileSystemException(bovla, ex);
            }
        }

        private System.Boolean mlufj(ghgjg path) {
            // Probes Directory, then File, then Link, and stops at the first type that nsbyn
            // reports as existing.
            return this.ubbht(path, Rebex.IO.FileSystem.NodeType.Directory) || this.ubbht(path, Rebex.IO.FileSystem.NodeType.File) || this.ubbht(path, Rebex.IO.FileSystem.NodeType.Link);
        }

        private System.Boolean ubbht(ghgjg path, Rebex.IO.FileSystem.NodeType type) {
            // A transient vqddx of the given type is owned by this instance, so nsbyn treats it as
            // an own node.
            vqddx node = new vqddx(path, type);
            node.wvuww = this;
            return this.nsbyn(node);
        }

        private System.Boolean yfbgt(ghgjg path) {
            // Same fold as qgqfb, but over the segments from djdmc.fwrlt(path.zphof). The closure
            // carries path.mgxxe for the qfjmb selector, which turns the final state into the
            // Boolean result.
            twsmp.wotjv closure = new twsmp.wotjv();
            closure.rinnt = this;
            closure.rftix = path.mgxxe;
            nvojl root = this.burqk();
            return yzjwh.wdwwz<string, twsmp.purzn, System.Boolean>(yzjwh.hzxsl<string>(djdmc.fwrlt(path.zphof), 1), new twsmp.purzn(root, false), this.crmzm(), new kgbsq<twsmp.purzn, System.Boolean>(closure.qfjmb));
        }

        private jfpio<twsmp.purzn, string, twsmp.purzn> crmzm() {
            // The step function used by both path folds.
            return new jfpio<twsmp.purzn, System.String, twsmp.purzn>(this.bpsxu);
        }

        /// <summary>
        /// Posts the specified completion to a synchronization context.
        /// </summary>
        /// <param name="completion">The asynchronous operation completion.</param>
        private void ionzb(gjscr completion) {
            // When ojsfk.qkbmu is set, the completion is handed to rapij.dmmdc. Otherwise it goes
            // to rapij.hqhvi with false.
            if (ojsfk.qkbmu) {
                this.rapij.dmmdc(completion);
                return;
            }
            this.rapij.hqhvi(completion, false);
        }

        private void ilhrj(ntvjs node, lynia target) {
            // A null target is a no-op. Only nodes that are pixos get jpctl, and any other node is
            // skipped silently.
            if (target == null) {
                return;
            }
            pixos watched = node as pixos;
            if (watched != null) {
                watched.jpctl(target);
            }
        }

        private System.Boolean duzmn(ghgjg path) {
            return this.gdgrv.Equals(path);
        }

        private System.Boolean orgmg(System.String name, nvojl parent, Rebex.IO.FileSystem.NodeType type) {
            // Builds a node of the requested type with empty options and marks it with the
            // placeholder key in forbg before the existence check. Code reading that key can then
            // tell it apart from a real node.
            ntvjs node = this.ydniv(type, name, parent, new avecn());
            node.forbg["___Rebex.Vfs___IsPlaceholderNode"] = (System.Object)true;
            return this.nsbyn(node);
        }

        private void pqluq(ntvjs node) {
            // Like krgbw, kwvib, yaxsp, dpzdo, asjfe and muvuq, this only rejects null, with
            // ArgumentNullException, and checks nothing else.
            if ((System.Object)node == null) {
                throw new System.ArgumentNullException("node");
            }
        }

        private void krgbw(ntvjs node) {
            if ((System.Object)node == null) {
                throw new System.ArgumentNullException("node");
            }
        }

        private void kvasj(nvojl root, lynia target) {
            // The root is attached to the target through ilhrj first. qmjxz then re-registers the
            // target under celuh.
            this.ilhrj((ntvjs) root, target);
            this.qmjxz(target);
        }

        private void qmjxz(lynia target) {
            // A null target leaves any existing registration in place. A non-null target goes
            // through egyod with reset set.
            if (target == null) {
                return;
            }
            this.egyod(target, true);
        }

        private void egyod(lynia target, System.Boolean reset = false) {
            // Nothing happens unless pppwy holds. With reset set, znppf removes the registration
            // for celuh through alqko before enaex adds the target.
            if (!this.pppwy()) {
                return;
            }
            if (reset) {
                this.znppf();
            }
            bxdap.enaex(this.celuh, target);
        }

        private Rebex.IO.FileSystem.NodeAttributes sxezy(ntvjs node) {
            // Own nodes are served by cvdod. Foreign nodes are served by their owner's pgzxq.
            if (this.xwxew(node)) {
                return this.cvdod(node);
            }
            return this.zisbc(node).pgzxq(node);
        }

        private Rebex.IO.FileSystem.NodeAttributes cvdod(ntvjs node) {
            // Nodes passing lpmfu use the ctkdq hook. Any other node must be a uixvj, because its
            // attributes are read from gbgzt under the attributes key.
            if (this.lpmfu(node)) {
                return this.ctkdq(node);
            }
            return twsmp.eolgs(node).gbgzt.ztrxx<Rebex.IO.FileSystem.NodeAttributes>((System.Object)node, "___Rebex.Vfs_Attributes___");
        }

        /// <summary>
        /// Gets the node as <see cref="uixvj"/>.
        /// </summary>
        /// <param name="node">Node to convert.</param>
        /// <returns><see cref="uixvj"/> data for the node or null.</returns>
        private static uixvj eolgs(ntvjs node) {
            return node as uixvj;
        }

        /// <summary>
        /// Gets the time info of a node.
        /// </summary>
        /// <param name="node">Node for which to get the time info.</param>
        /// <returns>Time info of the node.</returns>
        private Rebex.IO.FileSystem.NodeTimeInfo dftoi(ntvjs node) {
            // Same dispatch as sxezy: own nodes go through spruy, and foreign nodes go to their
            // owner's tncia.
            if (this.xwxew(node)) {
                return this.spruy(node);
            }
            return this.zisbc(node).tncia(node);
        }

        private Rebex.IO.FileSystem.NodeTimeInfo spruy(ntvjs node) {
            // Nodes passing lpmfu use wajph. Any other node reads its NodeTimeInfo from the
            // uixvj's gbgzt under the date-time key.
            if (this.lpmfu(node)) {
                return this.wajph(node);
            }
            return twsmp.eolgs(node).gbgzt.ztrxx<Rebex.IO.FileSystem.NodeTimeInfo>((System.Object)node, "___Rebex.Vfs____DateTimeInfo");
        }

        private void jqoli(ntvjs nodeToDelete) {
            // After the null check, qzkij refuses deletion of the root node.
            if ((System.Object)nodeToDelete == null) {
                throw new System.ArgumentNullException("nodeToDelete");
            }
            this.qzkij(nodeToDelete);
        }

        private void kwvib(ntvjs node) {
            if ((System.Object)node == null) {
                throw new System.ArgumentNullException("node");
            }
        }

        private System.Collections.Generic.IEnumerable<ntvjs> dtqxz(ntvjs node, Rebex.IO.FileSystem.NodeType type) {
            // Foreign nodes are listed by their owner's rhcck with the same type filter.
            if (!this.xwxew(node)) {
                return this.zisbc(node).rhcck<ntvjs>(node, type);
            }
            // Non-directories (lxoyt false) yield an empty sequence. Directories are listed by
            // kuyej, and the result then passes through axudx.
            System.Collections.Generic.IEnumerable<ntvjs> nodes = !node.lxoyt ? yzjwh.chgyz<ntvjs>() : this.kuyej(node as nvojl, type);
            nodes = this.axudx(nodes);
            // Link entries from rjbpl.eqhec(node) are merged in by cfxeh only when the filter
            // includes Link and eidky.krlxu is not set. For example, Directory|Link qualifies and
            // Directory alone does not.
            if (!eidky.krlxu && this.fooan(type)) {
                nodes = yzjwh.cfxeh<ntvjs>(nodes, rjbpl.eqhec(node));
            }
            return nodes;
        }

        private System.Boolean fooan(Rebex.IO.FileSystem.NodeType type) {
            // Tests the Link bit of a flags value. Link and (NodeType)(-1) give true, and File
            // alone gives false.
            return (type & Rebex.IO.FileSystem.NodeType.Link) == Rebex.IO.FileSystem.NodeType.Link;
        }

        private void muvuq(ntvjs parentNode) {
            if ((System.Object)parentNode == null) {
                throw new System.ArgumentNullException("parentNode");
            }
        }

        private System.Boolean psdqe(ghgjg path) {
            // Compares path.ksebv with celuh using string ==, which is case-sensitive. xwxew
            // instead ignores case.
            return path.ksebv == this.celuh;
        }

        private System.Int64 erwdt(ntvjs node) {
            // Own nodes get their size from adsrg. Foreign nodes get it from their owner's tzmen.
            if (this.xwxew(node)) {
                return this.adsrg(node);
            }
            return this.zisbc(node).tzmen(node);
        }

        private System.Int64 adsrg(ntvjs node) {
            // Nodes passing lpmfu use xkxqd. For any other node the size is the length of the
            // stream opened for read access, so for such a link it is the length of the content
            // that whoct builds.
            if (this.lpmfu(node)) {
                return this.xkxqd(node);
            }
            return this.fzxdq(node, Rebex.IO.FileSystem.NodeContentParameters.ReadAccess).GetStream().Length;
        }

        private void yaxsp(ntvjs node) {
            if ((System.Object)node == null) {
                throw new System.ArgumentNullException("node");
            }
        }

        private void wbhwy(System.Collections.Generic.IEnumerable<ghgjg> nodePaths) {
            if (nodePaths == null) {
                throw new System.ArgumentNullException("nodePaths");
            }
        }

        private Rebex.IO.FileSystem.NodeContent fzxdq(ntvjs node, Rebex.IO.FileSystem.NodeContentParameters contentParameters) {
            // Unlike most dispatchers here, the foreign case calls node.wvuww directly instead of
            // resolving the owner through zisbc.
            if (this.xwxew(node)) {
                return this.whoct(node, contentParameters);
            }
            return node.wvuww.kdtjr(node, contentParameters);
        }

        private Rebex.IO.FileSystem.NodeContent whoct(ntvjs node, Rebex.IO.FileSystem.NodeContentParameters contentParameters) {
            // A node that fails lpmfu is treated as a shzee. Its content is read-only and is
            // produced by djdmc.ymfxi from the path of its nnupq.
            if (this.lpmfu(node)) {
                return this.kzujx(node, contentParameters);
            }
            return Rebex.IO.FileSystem.NodeContent.CreateReadOnlyContent(djdmc.ymfxi((node as shzee).nnupq.cysun));
        }

        private void xhqwj(ntvjs node, Rebex.IO.FileSystem.NodeContentParameters contentParameters) {
            // Both arguments must be non-null. Each one is reported under its own parameter name.
            if ((System.Object)node == null) {
                throw new System.ArgumentNullException("node");
            }
            if (contentParameters == null) {
                throw new System.ArgumentNullException("contentParameters");
            }
        }

        private nvojl qzqqj() {
            return this.niuyk();
        }

        /// <summary>
        /// Hands ytdoi to the root's ndpmr. ytdoi registers every link it is given with rjbpl.
        /// </summary>
        private void gtnki() {
            ((ntvjs) this.burqk()).ndpmr(new kgbsq<ntvjs, System.Boolean>(this.ytdoi));
        }

        private System.Boolean bibtk(ntvjs node) {
            // String == makes this an ordinal, case-sensitive match of the owner's celuh against
            // the detached marker.
            return node.wvuww.celuh == "!!DETACHED!!";
        }

        private static void eoozm(ntvjs sourceNode, ntvjs targetPath) {
            if ((System.Object)sourceNode == null) {
                throw new System.ArgumentNullException("sourceNode");
            }
            if ((System.Object)targetPath == null) {
                throw new System.ArgumentNullException("targetPath");
            }
        }

        private ntvjs gtblk(ntvjs nodeToMove, ntvjs newParentNode, ghgjg targetPath) {
            // Checks the arguments for a move and returns the parent that the node should be
            // placed under.
            if ((System.Object)nodeToMove == null) {
                throw new System.ArgumentNullException("nodeToMove");
            }
            if ((System.Object)newParentNode == null) {
                throw new System.ArgumentNullException("newParentNode");
            }
            ntvjs parent = newParentNode;
            // A link used as the new parent is replaced by what gzati resolves it to. The
            // directory check below applies to that resolved node.
            if (parent.tbypv) {
                parent = (newParentNode as shzee).gzati();
            }
            this.imhra(parent);
            // The checks run in this order: the target must be a directory, the moved node must
            // not be the root, its path must differ from both the given parent's path and
            // targetPath, and targetPath must not satisfy wdvzu against the source path.
            this.qzkij(nodeToMove);
            this.qymws(nodeToMove.cysun, newParentNode.cysun);
            this.qymws(nodeToMove.cysun, targetPath);
            this.asmma(nodeToMove.cysun, targetPath);
            return parent;
        }

        private void asmma(ghgjg sourcePath, ghgjg targetPath) {
            // Raises the snnew error when targetPath.wdvzu(sourcePath) is true.
            if (targetPath.wdvzu(sourcePath)) {
                throw new Rebex.IO.FileSystem.FileSystemException(snnew);
            }
        }

        private void qymws(ghgjg sourcePath, ghgjg targetPath) {
            // Uses the path type's == to detect a source that equals the target.
            if (sourcePath == targetPath) {
                throw new Rebex.IO.FileSystem.FileSystemException(cfrlv);
            }
        }

        private void imhra(ntvjs node) {
            // Only nodes with lxoyt set can take children.
            if (!node.lxoyt) {
                throw new Rebex.IO.FileSystem.FileSystemException(uuaeb);
            }
        }

        private void dpzdo(ntvjs node) {
            if ((System.Object)node == null) {
                throw new System.ArgumentNullException("node");
            }
        }

        private ntvjs ybtrc(ntvjs node, System.String newName) {
            // Foreign nodes are renamed by their owner's xfzdk.
            if (!this.xwxew(node)) {
                return node.wvuww.xfzdk(node, newName);
            }
            // The old path is captured before pahan runs, so sbama receives the path the node had
            // before the rename even when a new node is returned.
            ghgjg oldPath = node.cysun;
            ntvjs result = node;
            if (this.lpmfu(node)) {
                result = this.pahan(node, newName);
            }
            // When pahan returns a different instance, that instance is passed to bkpbf. sbama
            // then updates the link registry in every case.
            if ((System.Object)node != (System.Object)result) {
                this.bkpbf(new ntvjs[] { result });
            }
            rjbpl.sbama(node, oldPath, result);
            return result;
        }

        private System.Boolean lpmfu(ntvjs node) {
            // Equivalent to !tbypv || eidky.krlxu. A non-link always passes, and a link passes
            // only while eidky.krlxu is set.
            return !node.tbypv || node.tbypv && eidky.krlxu;
        }

        private void tmrhg(ntvjs node, System.String newName) {
            if ((System.Object)node == null) {
                throw new System.ArgumentNullException("node");
            }
            // A null or empty newName is rejected before the root check in qzkij.
            if (System.String.IsNullOrEmpty(newName)) {
                throw new System.ArgumentException("newName");
            }
            this.qzkij(node);
        }

        private void qzkij(ntvjs node) {
            // The root from burqk may not be deleted, renamed or moved. gxatn detects it through
            // Equals.
            if (this.gxatn(node)) {
                throw new Rebex.IO.FileSystem.FileSystemException(zvrxe);
            }
        }

        private System.Boolean gxatn(ntvjs node) {
            return ((System.Object)node).Equals((System.Object)this.burqk());
        }

        private ntvjs eeyzo(ntvjs node, Rebex.IO.FileSystem.NodeAttributes attributes) {
            // Own nodes go through axgge. Foreign nodes go to their owner's nhlzg.
            if (this.xwxew(node)) {
                return this.axgge(node, attributes);
            }
            return this.zisbc(node).nhlzg(node, attributes);
        }

        private ntvjs axgge(ntvjs node, Rebex.IO.FileSystem.NodeAttributes attributes) {
            // A link failing lpmfu is returned unchanged, and the attributes are not stored
            // anywhere.
            if (!this.lpmfu(node)) {
                return node;
            }
            return this.xzrqz(node, attributes);
        }

        private void asjfe(ntvjs node) {
            if ((System.Object)node == null) {
                throw new System.ArgumentNullException("node");
            }
        }

        private ntvjs vdefu(ntvjs node, Rebex.IO.FileSystem.NodeTimeInfo newTimeInfo) {
            // Own nodes go through zyamx. Foreign nodes go to their owner's etmnd.
            if (this.xwxew(node)) {
                return this.zyamx(node, newTimeInfo);
            }
            return this.zisbc(node).etmnd(node, newTimeInfo);
        }

        private ntvjs zyamx(ntvjs node, Rebex.IO.FileSystem.NodeTimeInfo newTimeInfo) {
            // As in axgge, a link failing lpmfu keeps its times and is returned unchanged.
            if (!this.lpmfu(node)) {
                return node;
            }
            return this.ujtnv(node, newTimeInfo);
        }

        private void hpnzo(ntvjs node, Rebex.IO.FileSystem.NodeTimeInfo newTimeInfo) {
            if ((System.Object)node == null) {
                throw new System.ArgumentNullException("node");
            }
            if (newTimeInfo == null) {
                throw new System.ArgumentNullException("newTimeInfo");
            }
        }

        private ntvjs ajalz(ntvjs node, Rebex.IO.FileSystem.NodeContent newContent) {
            // Own nodes go through snfyl. Foreign nodes are passed straight to node.wvuww.gzpri.
            if (this.xwxew(node)) {
                return this.snfyl(node, newContent);
            }
            return node.wvuww.gzpri(node, newContent);
        }

        private ntvjs snfyl(ntvjs node, Rebex.IO.FileSystem.NodeContent newContent) {
            // A link failing lpmfu ignores the new content, and the same node is returned.
            if (!this.lpmfu(node)) {
                return node;
            }
            return this.eefcc(node, newContent);
        }

        private void dlvwm(ntvjs node, Rebex.IO.FileSystem.NodeContent newContent) {
            if ((System.Object)node == null) {
                throw new System.ArgumentNullException("node");
            }
            if ((System.Object)newContent == null) {
                throw new System.ArgumentNullException("newContent");
            }
        }

        private static void yvvli(System.String path, ntvjs node) {
            // A null node throws only when ojsfk.qpefq is null or its zfubm is true. In any other
            // case the null passes through silently.
            if ((System.Object)node == null && (ojsfk.qpefq == null || ojsfk.qpefq.zfubm)) {
                throw new Rebex.IO.FileSystem.MissingNodeException(path);
            }
        }

        private static System.Boolean mnhno(ntvjs first, ntvjs second) {
            // Reference inequality through object casts, so no overloaded == or Equals is
            // involved.
            return !((System.Object)first == (System.Object)second);
        }

        private void qiyja() {
            // Each of these four tables is keyed only by Directory, File and Link. Indexing one
            // with a combined or other NodeType value throws KeyNotFoundException.
            this.wcxoq = new System.Collections.Generic.Dictionary<Rebex.IO.FileSystem.NodeType, jfpio<ntvjs, ntvjs, ntvjs>>();
            this.wcxoq[Rebex.IO.FileSystem.NodeType.Directory] = new jfpio<ntvjs, ntvjs, ntvjs>(this.bfmlg);
            this.wcxoq[Rebex.IO.FileSystem.NodeType.File] = new jfpio<ntvjs, ntvjs, ntvjs>(this.nnayf);
            this.wcxoq[Rebex.IO.FileSystem.NodeType.Link] = new jfpio<ntvjs, ntvjs, ntvjs>(this.fvjkf);
        }

        private void joghl() {
            this.nheyu = new System.Collections.Generic.Dictionary<Rebex.IO.FileSystem.NodeType, jfpio<ntvjs, ntvjs, ntvjs>>();
            this.nheyu[Rebex.IO.FileSystem.NodeType.Directory] = new jfpio<ntvjs, ntvjs, ntvjs>(this.dabhj);
            this.nheyu[Rebex.IO.FileSystem.NodeType.File] = new jfpio<ntvjs, ntvjs, ntvjs>(this.lejxb);
            this.nheyu[Rebex.IO.FileSystem.NodeType.Link] = new jfpio<ntvjs, ntvjs, ntvjs>(this.rfbot);
        }

        private void oblqt() {
            // wyoza maps each node type to the factory that builds a node from a name, parent and
            // options.
            this.wyoza = new System.Collections.Generic.Dictionary<Rebex.IO.FileSystem.NodeType, vsckm<string, nvojl, avecn, ntvjs>>();
            this.wyoza[Rebex.IO.FileSystem.NodeType.Directory] = new vsckm<string, nvojl, avecn, ntvjs>(this.nsfjt);
            this.wyoza[Rebex.IO.FileSystem.NodeType.File] = new vsckm<string, nvojl, avecn, ntvjs>(this.ugvnb);
            this.wyoza[Rebex.IO.FileSystem.NodeType.Link] = new vsckm<string, nvojl, avecn, ntvjs>(this.ybxdp);
        }

        private void qstvk() {
            this.zeiwf = new System.Collections.Generic.Dictionary<Rebex.IO.FileSystem.NodeType, jfpio<ntvjs, ntvjs, ntvjs>>();
            this.zeiwf[Rebex.IO.FileSystem.NodeType.Directory] = new jfpio<ntvjs, ntvjs, ntvjs>(this.ugtdu);
            this.zeiwf[Rebex.IO.FileSystem.NodeType.Link] = new jfpio<ntvjs, ntvjs, ntvjs>(this.hbrhq);
            this.zeiwf[Rebex.IO.FileSystem.NodeType.File] = new jfpio<ntvjs, ntvjs, ntvjs>(this.dgxtv);
        }

        private ntvjs vggky(ntvjs parentNode, ntvjs childNode) {
            // Validates an add-child request and returns the node that should receive the child.
            if ((System.Object)parentNode == null) {
                throw new System.ArgumentNullException("parentNode");
            }
            if ((System.Object)childNode == null) {
                throw new System.ArgumentNullException("childNode");
            }
            // A link parent is resolved first through lborm. If the result is foreign, it is
            // returned without the remaining checks.
            ntvjs target = this.lborm(parentNode);
            if (!this.xwxew(target)) {
                return target;
            }
            if (!target.lxoyt) {
                throw new System.ArgumentException(xjlga, parentNode.cysun.zphof);
            }
            // A foreign child that does not pass vvtjk is rejected.
            if (this.vbjju(childNode)) {
                throw new System.ArgumentException(iixko, "childNode");
            }
            // vdfgt receives the original parentNode, not the resolved target, and creates it
            // through gaboc if vvtjk fails.
            this.vdfgt(parentNode);
            return target;
        }

        private ntvjs lborm(ntvjs node) {
            // Non-links are returned as they are. Links are resolved through shzee.gzati.
            if (!node.tbypv) {
                return node;
            }
            return (node as shzee).gzati();
        }

        private ntvjs exgcz(ntvjs node, nvojl parent) {
            // Own nodes are returned unchanged. A foreign node is wrapped in a new link under
            // parent, named by djdmc.phxjx from its hlkku, with options that map buodj to the
            // original node.
            if (this.xwxew(node)) {
                return node;
            }
            System.String name = djdmc.phxjx(node.hlkku);
            avecn options = new avecn();
            options.bzgna(buodj, (System.Object)node);
            return this.ybxdp(name, parent, options);
        }

        private System.Boolean vbjju(ntvjs node) {
            return !this.xwxew(node) && !node.vvtjk();
        }

        private ntvjs vdfgt(ntvjs node) {
            // gaboc's return value is discarded, so the caller always gets the node it passed in.
            // tuoep, by contrast, returns what gaboc creates.
            if (!node.vvtjk()) {
                this.gaboc(node.sxsph, node);
            }
            return node;
        }

        private void mmyut(ntvjs node) {
            if (!this.xwxew(node)) {
                throw new System.ArgumentException(nfmfp, "node");
            }
        }

        private System.Boolean xwxew(ntvjs node) {
            // Ownership is an ordinal case-insensitive match, so an xliss of "Abc" belongs to an
            // instance whose celuh is "abc".
            return node.xliss.Equals(this.celuh, System.StringComparison.OrdinalIgnoreCase);
        }

        private void rxxke(ntvjs node) {
            // Only own nodes are checked. Foreign nodes pass without any test.
            if (!this.xwxew(node)) {
                return;
            }
            if (node.tbypv) {
                // A link cannot be added where rjbpl already holds a link for the same path.
                if ((System.Object)rjbpl.mdkpy(node.cysun) != null) {
                    throw new System.ArgumentException(wpjpl, node.cysun.zphof);
                }
                // ihkea yields a found flag (xabiw) and a value (naawg). When the option is
                // absent, qhvak.hwgwh decides whether the link may hide an existing node at its
                // path.
                nmnsq<System.Boolean, System.Object> option = node.forbg.ihkea("___Rebex.CanLinkHideExistingNode");
                if (!(option.xabiw ? (System.Boolean) option.naawg : qhvak.hwgwh) && this.tivyt(node.cysun)) {
                    throw new System.ArgumentException(wpjpl, node.cysun.zphof);
                }
                return;
            }
            // A non-link is rejected whenever tivyt reports the path as taken.
            if (this.tivyt(node.cysun)) {
                throw new System.ArgumentException(wpjpl, node.cysun.zphof);
            }
        }

        private ntvjs gxxcg(ntvjs node) {
            // Foreign nodes are deleted by their owner's wztyt.
            if (!this.xwxew(node)) {
                return this.zisbc(node).wztyt(node);
            }
            // Children of a non-link are deleted first through wztyt. (NodeType)(-1) sets every
            // flag bit, so directories, files and links are all included. Links skip this step, so
            // their targets' children are left in place.
            foreach (ntvjs child in node.tbypv ? yzjwh.chgyz<ntvjs>() : this.rhcck<ntvjs>(node, unchecked((Rebex.IO.FileSystem.NodeType) (-1)))) {
                wztyt(child);
            }
            ntvjs result;
            result = node;
            if (this.lpmfu(result)) {
                result = this.ivhmx(node);
            }
            // After deletion, a link is also removed from the rjbpl registry through ylljj.
            if (node.tbypv) {
                rjbpl.ylljj(result);
            }
            return result;
        }

        private ntvjs tuoep(ntvjs node) {
            // If nsbyn reports that the node does not exist, gaboc creates it under sxsph and the
            // created node replaces the argument.
            ntvjs result = node;
            if (!this.nsbyn(node)) {
                result = this.gaboc(node.sxsph, node);
            }
            return result;
        }

        private ntvjs eaupp(ntvjs node, ntvjs target) {
            // The owner is read before xiqdb runs. The result of xiqdb is returned only after the
            // source has been removed from that owner.
            jqsat owner = node.wvuww;
            ntvjs result = this.xiqdb(node, target);
            owner.wztyt(node);
            return result;
        }

        private T uiuwc<T>(ntvjs node, System.String key) {
            // Foreign nodes read the value through their owner's fbpdf ztrxx<T>. Own nodes use the
            // llwds hook and cast its result to T.
            if (!this.xwxew(node)) {
                return ((fbpdf) this.zisbc(node)).ztrxx<T>((System.Object)node, key);
            }
            return (T) this.llwds(node, key);
        }

        private void dfuyk(ntvjs obj, System.String key) {
            if ((System.Object)obj == null) {
                throw new System.ArgumentNullException("obj");
            }
            // An empty key is also reported as ArgumentNullException.
            if (System.String.IsNullOrEmpty(key)) {
                throw new System.ArgumentNullException("key");
            }
        }

        private System.Object bebfv(ntvjs node, System.String key, System.Object value) {
            // Own nodes use the usujf hook and return its result. Foreign nodes store the value
            // through their owner's ececd and always return the sentinel lvvdd.
            if (this.xwxew(node)) {
                return this.usujf(node, key, value);
            }
            ((fbpdf) this.zisbc(node)).ececd<System.Object>((System.Object)node, key, value);
            return twsmp.lvvdd;
        }

        private void yfcgm(ntvjs obj, System.String key, System.Object value) {
            if ((System.Object)obj == null) {
                throw new System.ArgumentNullException("obj");
            }
            if (System.String.IsNullOrEmpty(key)) {
                throw new System.ArgumentNullException("key");
            }
        }

        private ntvjs wmbad(ntvjs source, ntvjs target) {
            // The target is created first when it is missing. The handler is then chosen in wcxoq
            // by the source's yrigs type.
            target = this.tuoep(target);
            return this.wcxoq[source.yrigs].Invoke(source, target);
        }

        ~twsmp() {
            // Runs the cleanup path with disposing=false.
            this.xohly(false);
        }

        /// <summary>
        /// Fold state for the path walks: the directory reached so far and whether a directory was
        /// created on this or an earlier step.
        /// </summary>
        private class purzn {
            private nvojl elhor;
            private System.Boolean bidon;
            public purzn(nvojl directory, System.Boolean created) {
                this.bnfqn = directory;
                this.rdhrs = created;
            }

            /// <summary>
            /// An empty state starts with no directory and created=true.
            /// </summary>
            public purzn() {
                this.bnfqn = null;
                this.rdhrs = true;
            }

            public nvojl bnfqn {
                get {
                    return this.elhor;
                }
                set {
                    this.elhor = value;
                }
            }

            public System.Boolean rdhrs {
                get {
                    return this.bidon;
                }
                set {
                    this.bidon = value;
                }
            }
        }

        /// <summary>
        /// A shared empty node array, so callers can return no nodes without allocating a new
        /// array.
        /// </summary>
        public static readonly ntvjs[] gsxfw = new ntvjs[0];

        /// <summary>
        /// One fold step. Once an earlier step has created a directory, the lookup is skipped and
        /// the child is created directly. Otherwise vtfil looks the name up, and an existing
        /// directory is returned with created still false.
        /// </summary>
        private twsmp.purzn bpsxu(twsmp.purzn state, string name) {
            nvojl directory = null;
            System.Boolean created = state.rdhrs;
            if (state.rdhrs) {
                directory = this.nsfjt(name, state.bnfqn, new avecn());
            } else {
                directory = this.vtfil(name, state.bnfqn) as nvojl;
            }
            // For example, walking a, b, c where only a exists: a is found (created=false), b is
            // created (created=true), and c is then created without a lookup.
            if ((System.Object)directory != null) {
                return new twsmp.purzn(){bnfqn = directory, rdhrs = created};
            }
            // A lookup that finds nothing, or finds something that is not a directory, falls
            // through to creation, and the created flag becomes true from then on.
            directory = this.nsfjt(name, state.bnfqn, new avecn());
            created = true;
            return new twsmp.purzn(){bnfqn = directory, rdhrs = created};
        }

        private System.Boolean ytdoi(ntvjs node) {
            // Registers link nodes with rjbpl and returns true for every node.
            if (node.tbypv) {
                rjbpl.sbpom(node);
            }
            return true;
        }

        private ntvjs ugtdu(ntvjs parent, ntvjs child) {
            // The as casts produce null when a node is not of the expected type. dqqnx then
            // receives that null.
            return this.dqqnx(parent as nvojl, child as nvojl);
        }

        private ntvjs hbrhq(ntvjs parent, ntvjs child) {
            shzee link = child as shzee;
            // When eidky.krlxu is set, dtrna produces the link that is registered and returned.
            // Otherwise the given child is used as it is.
            if (eidky.krlxu) {
                link = this.dtrna(parent as nvojl, child as shzee) as shzee;
            }
            rjbpl.sbpom(link);
            return link;
        }

        private ntvjs dgxtv(ntvjs parent, ntvjs child) {
            return this.mvyar(parent as nvojl, child as peupm);
        }

        private static class wqgkg {
            // Wraps the operation execution.
            public static twsmp.jdrfj<TPreview, TSurrogate, TComplete, TResult> kkdjy<TPreview, TSurrogate, TComplete, TResult>(TResult initialResult, gjscr completion, zfupr<TPreview> previewArgs, kgbsq<TPreview, nnlvb<TSurrogate>> toSurrogate, kgbsq<nnlvb<TSurrogate>, TResult> fromSurrogate, kgbsq<TResult, nnlvb<TComplete>> toComplete, kgbsq<nnlvb<TComplete>, TResult> fromComplete, System.Action<zfupr<TPreview>> onPreview, System.Action<nnlvb<TSurrogate>> onSurrogate, System.Action<nnlvb<TComplete>> onComplete, kgbsq<TResult, TResult> finish, mrdfz<bool> condition = null) {
                // Passes every argument, in order, to the jdrfj constructor. The condition is null
                // unless one is supplied.
                return new twsmp.jdrfj<TPreview, TSurrogate, TComplete, TResult>(initialResult, completion, previewArgs, toSurrogate, fromSurrogate, toComplete, fromComplete, onPreview, onSurrogate, onComplete, finish, condition);
            }

            /// <summary>
            /// Message used when an exception captured on the dispatcher is rethrown by fwwbv.
            /// </summary>
            private const string qtuwi = "Unknown error";

            // Wraps the synchronized function execution.
            public static TResult fwwbv<TResult>(twsmp owner, mrdfz<TResult> function) {
                // Throws ObjectDisposedException before anything is dispatched. The result and
                // captured exception are reset, the function is run through rapij.hqhvi with
                // false, and both fields are read after hqhvi returns.
                twsmp.wqgkg.lugla<TResult> call = new twsmp.wqgkg.lugla<TResult>();
                call.gxqui = function;
                twsmp.wqgkg.hzkzw(owner);
                iufds dispatcher = owner.rapij;
                call.ytgnm = default(TResult);
                call.grawk = null;
                dispatcher.hqhvi(new gjscr(call.glkov), false);
                // Any exception raised by the function is rethrown as a FileSystemException with
                // the generic message, keeping the original as the inner exception.
                if (call.grawk != null) {
                    throw new Rebex.IO.FileSystem.FileSystemException(wqgkg.qtuwi, call.grawk);
                }
                return call.ytgnm;
            }

            // Wraps the synchronous function execution.
            public static TResult dtbwe<TResult>(twsmp owner, mrdfz<TResult> function) {
                // Unlike fwwbv, the function runs on the calling thread inside the scope returned
                // by rapij.ygvit. The scope is disposed even when the function throws, and its
                // exceptions propagate unwrapped.
                twsmp.wqgkg.hzkzw(owner);
                using (owner.rapij.ygvit()) {
                    return function.Invoke();
                }
            }

            // Wraps the object disposed test.
            public static void hzkzw(twsmp owner) {
                // fnumq is the disposed flag. The message is the runtime type's full name.
                if (owner.fnumq) {
                    throw new System.ObjectDisposedException(owner.GetType().FullName);
                }
            }

            /// <summary>
            /// Closure for fwwbv that holds the function, its result and any exception it raised.
            /// </summary>
            private sealed class lugla<T0> {
                public T0 ytgnm;
                public mrdfz<T0> gxqui;
                public System.Exception grawk;
                public lugla() {
                }
                internal void glkov() {
                    // Every exception is caught and stored in grawk instead of escaping into the
                    // dispatcher. fwwbv rethrows it after the call.
                    try {
                        this.ytgnm = this.gxqui.Invoke();
                    } catch (System.Exception ex) {
                        this.grawk = ex;
                    }
                }
            }
        }
    }
}
