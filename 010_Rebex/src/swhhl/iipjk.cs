/*
 * Stands in as the provider for nodes that are not yet bound to a working provider. Almost every
 * operation throws zziah with the jjseu message. The exceptions are celuh, which returns the ocjoo
 * marker; leyvr, which just stores a tag; and gaboc, which records a (parent, child) pair instead
 * of linking them. Dispose replays the recorded pairs, so the queued links are applied only when
 * this provider is disposed, and only if it is disposed.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;
namespace swhhl {
    internal sealed class iipjk: jqsat, fbpdf, ybjns, global::System.IDisposable, srpsr
    {
        public const string jjseu = "Operation on detached (lazy) node is not valid.";
        /// <summary>
        /// Returned by celuh in place of a provider-specific value.
        /// </summary>
        public const string ocjoo = "!!DETACHED!!";
        private const string dkvry = "VfsDetachedProvider";
        /// <summary>
        /// Besides the queue, this is the only state: an opaque tag that leyvr reads and writes
        /// without checks.
        /// </summary>
        private object tag;
        /// <summary>
        /// Holds the pairs recorded by gaboc, which Dispose consumes; no other member here touches
        /// it.
        /// </summary>
        private readonly zzbwg<nmnsq<ntvjs, ntvjs>> pendingChildren = new zzbwg<nmnsq<ntvjs, ntvjs>>();
        
        public iipjk() {}
        /// <summary>
        /// Typed get and set by owner and key are refused as well, so no per-node data can be
        /// stored through this provider.
        /// </summary>
        public T ztrxx<T>(object owner, string key) {
            throw new zziah(jjseu);
        }
        public void ececd<T>(object owner, string key, T value) {
            throw new zziah(jjseu);
        }
        public shzee ybxdp(string name, nvojl parent, avecn options) {
            throw new zziah(jjseu);
        }
        public peupm ugvnb(string name, nvojl parent, avecn options) {
            throw new zziah(jjseu);
        }
        public nvojl nsfjt(string name, nvojl parent, avecn options) {
            throw new zziah(jjseu);
        }
        public string celuh {
            get {
                return iipjk.ocjoo;
            }
        }
        public wbovo fjwsu {
            get {
                throw new zziah(jjseu);
            }
        }
        public object leyvr {
            get {
                return this.tag;
            }
            set {
                this.tag = value;
            }
        }
        public nvojl burqk() {
            throw new zziah(jjseu);
        }
        public global::System.Collections.Generic.IEnumerable<ntvjs> ndtlx(global::System.Collections.Generic.IEnumerable<ghgjg> paths) {
            throw new zziah(jjseu);
        }
        public ntvjs aznbu(ghgjg path) {
            throw new zziah(jjseu);
        }
        public bool tivyt(ghgjg path) {
            throw new zziah(jjseu);
        }
        public bool nsbyn(ntvjs node) {
            throw new zziah(jjseu);
        }
        /// <summary>
        /// Defers the attach: it records the pair and returns the child unchanged, so the caller
        /// gets the same object back. For example, wzgpr.dvbzr on a folder whose provider is this
        /// class lands here, and the child is not linked until Dispose. There is no duplicate
        /// check, so the same pair added twice is replayed twice.
        /// </summary>
        public ntvjs gaboc(ntvjs parent, ntvjs child) {
            this.pendingChildren.loctu(mftmj.zyxzx<ntvjs, ntvjs>(parent, child));
            return child;
        }
        public ntvjs adiix(ghgjg path, ntvjs node) {
            throw new zziah(jjseu);
        }
        public ntvjs xfzdk(ntvjs node, string name) {
            throw new zziah(jjseu);
        }
        public ntvjs oqcfw(ghgjg path, string name) {
            throw new zziah(jjseu);
        }
        public ntvjs xiqdb(ntvjs source, ntvjs target) {
            throw new zziah(jjseu);
        }
        public ntvjs daifm(ntvjs source, ghgjg target) {
            throw new zziah(jjseu);
        }
        public ntvjs ocwud(ghgjg source, ntvjs target) {
            throw new zziah(jjseu);
        }
        public ntvjs apwkh(ntvjs source, ntvjs target) {
            throw new zziah(jjseu);
        }
        public ntvjs mtdum(ghgjg source, ghgjg target) {
            throw new zziah(jjseu);
        }
        public ntvjs izwrd(ghgjg source, ntvjs target) {
            throw new zziah(jjseu);
        }
        public ntvjs mbznn(ntvjs source, ghgjg target) {
            throw new zziah(jjseu);
        }
        public ntvjs wztyt(ntvjs node) {
            throw new zziah(jjseu);
        }
        public ntvjs iqfjj(ghgjg path) {
            throw new zziah(jjseu);
        }
        public NodeContent yoshn(ghgjg path, NodeContentParameters parameters) {
            throw new zziah(jjseu);
        }
        public NodeContent kdtjr(ntvjs node, NodeContentParameters parameters) {
            throw new zziah(jjseu);
        }
        public ntvjs bzfci(ghgjg path, NodeContent content) {
            throw new zziah(jjseu);
        }
        public ntvjs gzpri(ntvjs node, NodeContent content) {
            throw new zziah(jjseu);
        }
        public ntvjs nhlzg(ntvjs node, NodeAttributes attributes) {
            throw new zziah(jjseu);
        }
        public ntvjs zodxx(ghgjg path, NodeAttributes attributes) {
            throw new zziah(jjseu);
        }
        public long tzmen(ntvjs node) {
            throw new zziah(jjseu);
        }
        public long hqwfz(ghgjg path) {
            throw new zziah(jjseu);
        }
        public NodeAttributes pgzxq(ntvjs node) {
            throw new zziah(jjseu);
        }
        public NodeAttributes tgvkn(ghgjg path) {
            throw new zziah(jjseu);
        }
        public NodeTimeInfo tncia(ntvjs node) {
            throw new zziah(jjseu);
        }
        public NodeTimeInfo xggvu(ghgjg path) {
            throw new zziah(jjseu);
        }
        public ntvjs etmnd(ntvjs node, NodeTimeInfo timeInfo) {
            throw new zziah(jjseu);
        }
        public ntvjs epyzm(ghgjg path, NodeTimeInfo timeInfo) {
            throw new zziah(jjseu);
        }
        public global::System.Collections.Generic.IEnumerable<TNode> rhcck<TNode>(ntvjs node, NodeType type = (NodeType)(-1)) where TNode : class, ntvjs {
            throw new zziah(jjseu);
        }
        public global::System.Collections.Generic.IEnumerable<TNode> qqwau<TNode>(ghgjg path, NodeType type = (NodeType)(-1)) where TNode : class, ntvjs {
            throw new zziah(jjseu);
        }
        public ghgjg saaob(ntvjs node) {
            throw new zziah(jjseu);
        }
        public global::System.Collections.Generic.IEnumerable<TNode> lobyu<TNode>(global::System.Collections.Generic.IEnumerable<ghgjg> paths) where TNode : class, ntvjs {
            throw new zziah(jjseu);
        }
        public TNode hlamd<TNode>(ghgjg path) where TNode : class, ntvjs {
            throw new zziah(jjseu);
        }
        public override string ToString() {
            return dkvry;
        }
        /// <summary>
        /// Drains the queue. zaotu fills pair and returns true while it yields an entry, and the
        /// loop ends at the first false.
        /// </summary>
        public void Dispose() {
            nmnsq<ntvjs, ntvjs> pair = default(nmnsq<ntvjs, ntvjs>);
            while (this.pendingChildren.zaotu(ref pair)) {
                // Reads the pair back in the same roles gaboc stored them.
                ntvjs parent = pair.xabiw;
                ntvjs child = pair.naawg;
                // The parent is cast to nvojl, so a recorded parent that is not a folder throws
                // InvalidCastException here, at dispose time, rather than when it was queued. Any
                // pairs not yet processed are then left unhandled.
                child.avkui((nvojl)parent);
                // The check runs after avkui, so it reflects the child's state with its parent
                // already set. zitjv runs only when vvtjk() returns false.
                if (!child.vvtjk()) {
                    child.zitjv();
                }
            }
        }
    }
}
