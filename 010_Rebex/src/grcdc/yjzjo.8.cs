/*
 * Implements the node operations of one file system instance and the helpers around them. Most
 * operations first test with wuxul whether a node belongs to this instance, by comparing its ywfwf
 * with bilqk; nodes that belong elsewhere are passed to the owning instance, found through hylcw
 * or node.mltkx. Local nodes that are links (kccut) are handled through their target, or by the
 * normal path when rhmlo.yfdyf is set; fhfii makes that choice. Protected virtual raisers invoke
 * the event fields, argument guards throw before work starts, and wzveb, giebx and nslfn set up
 * the root and the registration in dezqv under the key bilqk.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace grcdc
{
	internal abstract partial class yjzjo : ntajn, ecrjh, vwbjm, xiirb, IDisposable, rsesy, qmodx, hchbx, IEquatable<yjzjo>
	{
		protected virtual void pghnl(wrhvi<Tuple<xtecu, jpzxs>> e)
		{
			// The handler is copied into a local first, so a handler removed by another thread
			// between the null check and the call cannot cause a NullReferenceException; the other
			// raisers below follow the same pattern.
			EventHandler<wrhvi<Tuple<xtecu, jpzxs>>> eventHandler = this.qblkk;
			if (eventHandler != null) {
				eventHandler(this, e);
			}
		}

		protected virtual void ljavw(mcgws<Tuple<xtecu, xtecu>> e)
		{
			EventHandler<mcgws<Tuple<xtecu, xtecu>>> eventHandler = this.wyqnn;
			if (eventHandler != null) {
				eventHandler(this, e);
			}
		}

		protected virtual void pvyiq(wrhvi<Tuple<xtecu, xtecu>> e)
		{
			EventHandler<wrhvi<Tuple<xtecu, xtecu>>> eventHandler = this.awllk;
			if (eventHandler != null) {
				eventHandler(this, e);
			}
		}

		protected virtual void jgrot(wrhvi<Tuple<xtecu, xtecu>> e)
		{
			EventHandler<wrhvi<Tuple<xtecu, xtecu>>> eventHandler = this.infcd;
			if (eventHandler != null) {
				eventHandler(this, e);
			}
		}

		protected virtual object qwayq(xtecu node, string name)
		{
			// Default for a virtual hook: it returns null for any node and name until a subclass
			// overrides it.
			return null;
		}

		protected virtual object wynpe(xtecu node, string name, object value)
		{
			// Default for a virtual hook: it ignores node, name and value and returns the aciib
			// field.
			return this.aciib;
		}

		protected virtual void ymcwn(mcgws<Tuple<xtecu, string>> e)
		{
			EventHandler<mcgws<Tuple<xtecu, string>>> eventHandler = this.vyflw;
			if (eventHandler != null) {
				eventHandler(this, e);
			}
		}

		protected virtual void urjbg(wrhvi<Tuple<xtecu, string, object>> e)
		{
			EventHandler<wrhvi<Tuple<xtecu, string, object>>> eventHandler = this.ozrwe;
			if (eventHandler != null) {
				eventHandler(this, e);
			}
		}

		protected virtual void pupgm(wrhvi<Tuple<xtecu, string, object>> e)
		{
			EventHandler<wrhvi<Tuple<xtecu, string, object>>> eventHandler = this.cuxkf;
			if (eventHandler != null) {
				eventHandler(this, e);
			}
		}

		protected virtual void rffcw(mcgws<Tuple<xtecu, string, object>> e)
		{
			EventHandler<mcgws<Tuple<xtecu, string, object>>> eventHandler = this.cqvij;
			if (eventHandler != null) {
				eventHandler(this, e);
			}
		}

		protected virtual void qjjwo(wrhvi<Tuple<xtecu, string, object>> e)
		{
			EventHandler<wrhvi<Tuple<xtecu, string, object>>> eventHandler = this.iquji;
			if (eventHandler != null) {
				eventHandler(this, e);
			}
		}

		protected virtual void xjgbq(wrhvi<Tuple<xtecu, string>> e)
		{
			EventHandler<wrhvi<Tuple<xtecu, string>>> eventHandler = this.avqws;
			if (eventHandler != null) {
				eventHandler(this, e);
			}
		}

		protected virtual void bqnlk(bool disposing)
		{
			// Work is done only when disposing is true: iemxf runs before pjwgi is disposed, and a
			// false call leaves both untouched.
			if (disposing) {
				this.iemxf();
				this.pjwgi.Dispose();
			}
		}

		protected virtual void shjay(mcgws<xtecu> e)
		{
			EventHandler<mcgws<xtecu>> eventHandler = this.mmhlc;
			if (eventHandler != null) {
				eventHandler(this, e);
			}
		}

		protected virtual void ajqjn(wrhvi<Tuple<xtecu, mcied>> e)
		{
			EventHandler<wrhvi<Tuple<xtecu, mcied>>> eventHandler = this.ibjxa;
			if (eventHandler != null) {
				eventHandler(this, e);
			}
		}

		protected virtual void xsyyn(mcgws<xtecu> e)
		{
			EventHandler<mcgws<xtecu>> eventHandler = this.qotck;
			if (eventHandler != null) {
				eventHandler(this, e);
			}
		}

		protected virtual void jgcsu(wrhvi<Tuple<xtecu, mcied>> e)
		{
			EventHandler<wrhvi<Tuple<xtecu, mcied>>> eventHandler = this.boolx;
			if (eventHandler != null) {
				eventHandler(this, e);
			}
		}

		private IEnumerable<TNode> oiyhk<TNode>(IEnumerable<xtecu> nodes) where TNode : class, xtecu
		{
			// Cast is lazy, so an element that is not a TNode throws InvalidCastException only
			// when the result is enumerated.
			return nodes.Cast<TNode>();
		}

		private IEnumerable<TNode> ozdey<TNode>(IEnumerable<xtecu> nodes) where TNode : class, xtecu
		{
			// ToList runs the cast at once, so a bad element throws here, and later changes to the
			// source do not affect the result.
			return nodes.Cast<TNode>().ToList<TNode>();
		}

		private bool tixko(xtecu node)
		{
			// A local node is handled by jviuh; any other node is sent to the rsesy of the
			// instance that hylcw picks for it.
			if (this.wuxul(node)) {
				return this.jviuh(node);
			}
			return ((rsesy)this.hylcw(node)).ztxuw(node);
		}

		private xtecu caccf(figwy path)
		{
			// When rhmlo.yfdyf is set, tztck is not consulted and no node is found.
			if (this.rhmlo.yfdyf) {
				return null;
			}
			return this.tztck.lixwg(path);
		}

		private bool bvaqr(figwy path)
		{
			// joebj runs only when bjobc.qefpf returns false.
			return this.bjobc.qefpf(path) || this.joebj(path);
		}

		private bool dqymc(figwy path, xtecu node)
		{
			// Only local nodes can match; a node with no ejvae, or whose ejvae sits at a different
			// path, gives true.
			if (!this.wuxul(node)) {
				return false;
			}
			return node.ejvae == null || node.ejvae.tsopm != path;
		}

		private ecrjh hylcw(xtecu node)
		{
			return this.dezqv.qdynf(node, node.mltkx);
		}

		private xtecu gegyu(figwy path)
		{
			// Walks the path one segment at a time, skipping the first, starting from the root
			// with the flag false; fgsyv folds each segment and prgpk turns the final state into
			// the result. The result selector is cached in the static qnply after the first call.
			return path.Skip(1).Aggregate(new yjzjo.uvcng(this.tbkfn(), false), this.wikfg(), yjzjo.xjgcv.qnply ?? (yjzjo.xjgcv.qnply = new Func<yjzjo.uvcng, jwudm>(yjzjo.xjgcv.ulwvn.prgpk)));
		}

		private bool wonbl()
		{
			// Registration is handled when dezqv.inrse is false, or when wbwlq.oizzv overrides it.
			return !this.dezqv.inrse || this.wbwlq.oizzv;
		}

		private void iemxf()
		{
			if (this.wonbl()) {
				this.dezqv.ihmsr(this.bilqk);
			}
		}

		private void wzveb()
		{
			// Reentrancy guard: before lymlt is set the call queues itself on pjwgi and returns,
			// and msslu makes any later call return at once.
			yjzjo.fjjni closure = new yjzjo.fjjni();
			closure.wgtgf = this;
			if (!this.lymlt) {
				this.pjwgi.qzpqp(new Action(this.wzveb));
				return;
			}
			if (this.msslu) {
				return;
			}
			this.msslu = true;
			try {
				closure.pkptc = this.tbkfn();
				this.giebx(closure.pkptc, this.bakil);
				// Root setup comes before the xqqmd nodes are handled, and the xsnye walk runs
				// last, only when rhmlo.lyvar is set.
				this.xqqmd.ForEach(new Action<xtecu>(closure.dbkao));
				if (this.rhmlo.lyvar) {
					this.xsnye();
				}
			} catch (Exception innerException) {
				// On failure the guard is cleared and the call is queued again, so a later pass
				// can retry before the wrapped fzvds reaches the caller.
				this.msslu = false;
				this.pjwgi.qzpqp(new Action(this.wzveb));
				throw new fzvds(k.z(3585), innerException);
			}
		}

		private bool hdthj(figwy path)
		{
			// Probes the path once for each of the three kinds, in order; the first kind whose
			// probe node ztxuw accepts ends the search.
			if (this.wsfca(path, zxeln.uuodx)) {
				return true;
			}
			if (this.wsfca(path, zxeln.aobvs)) {
				return true;
			}
			return this.wsfca(path, zxeln.bkjxk);
		}

		private bool wsfca(figwy path, zxeln kind)
		{
			// The probe node is owned by this instance through mltkx, so ztxuw handles it as a
			// local node.
			kshgl node = new kshgl(path, kind);
			node.mltkx = this;
			return this.ztxuw(node);
		}

		private bool heiad(figwy path)
		{
			yjzjo.xhwys closure = new yjzjo.xhwys();
			closure.aogfs = this;
			closure.ydjaw = path.nokvn;
			jwudm root = this.tbkfn();
			// Same fold as gegyu, but the segments come from tpxuw.gzwob of the path text, and
			// prtgh, holding path.nokvn, turns the final state into a bool.
			return tpxuw.gzwob(path.sdrqv).Skip(1).Aggregate(new yjzjo.uvcng(root, false), this.wikfg(), new Func<yjzjo.uvcng, bool>(closure.prtgh));
		}

		private Func<yjzjo.uvcng, string, yjzjo.uvcng> wikfg()
		{
			return new Func<yjzjo.uvcng, string, yjzjo.uvcng>(this.fgsyv);
		}

		private void jrdra(Action action)
		{
			// When wptlx.hxouv is false the action goes to bcgfv with false; otherwise it goes to
			// uudou.
			if (!this.wptlx.hxouv) {
				this.pjwgi.bcgfv(action, false);
				return;
			}
			this.pjwgi.uudou(action);
		}

		private void gctuz(xtecu node, ntajn fileSystem)
		{
			// A null file system is ignored; only a node that is a yycgl is given the file system.
			if (fileSystem == null) {
				return;
			}
			yycgl yycgl = node as yycgl;
			if (yycgl != null) {
				yycgl.jhdcz(fileSystem);
			}
		}

		private bool twppo(figwy path)
		{
			return this.aqfxb.Equals(path);
		}

		private bool behbk(string name, jwudm parent, zxeln kind)
		{
			xtecu node = this.dfapz(kind, name, parent, new egrue());
			// The new node is marked with a true entry in uncxk before ztxuw checks it.
			node.uncxk[k.z(6138)] = true;
			return this.ztxuw(node);
		}

		private void jwbob(xtecu node)
		{
			if (node == null) {
				throw new ArgumentNullException(k.z(6602));
			}
		}

		private void msnpb(xtecu node)
		{
			if (node == null) {
				throw new ArgumentNullException(k.z(6602));
			}
		}

		private void giebx(jwudm root, ntajn fileSystem)
		{
			// Root first, then registration; a null fileSystem skips both steps.
			this.gctuz(root, fileSystem);
			this.pzhfw(fileSystem);
		}

		private void pzhfw(ntajn fileSystem)
		{
			if (fileSystem == null) {
				return;
			}
			this.nslfn(fileSystem, true);
		}

		private void nslfn(ntajn fileSystem, bool unregisterFirst = false)
		{
			// When wonbl is false nothing happens, not even the iemxf step.
			if (!this.wonbl()) {
				return;
			}
			if (unregisterFirst) {
				this.iemxf();
			}
			// Both iemxf and rmsrz use bilqk as the key, so when unregisterFirst is true the entry
			// for this instance is handled by iemxf before rmsrz is called with the new file
			// system.
			this.dezqv.rmsrz(this.bilqk, fileSystem);
		}

		private jpzxs ncgfq(xtecu node)
		{
			if (this.wuxul(node)) {
				return this.zglcc(node);
			}
			return this.hylcw(node).eiquc(node);
		}

		private jpzxs zglcc(xtecu node)
		{
			// A link that is not handled as a plain node reads its value through its jtqgw.jguae
			// store under a fixed key; shmqe below does the same for mcied.
			if (this.fhfii(node)) {
				return this.snwfz(node);
			}
			return yjzjo.jzhpt(node).jguae.uvutq<jpzxs>(node, k.z(5810));
		}

		private static jtqgw jzhpt(xtecu node)
		{
			return node as jtqgw;
		}

		private mcied jlsvu(xtecu node)
		{
			if (this.wuxul(node)) {
				return this.shmqe(node);
			}
			return this.hylcw(node).vyxpf(node);
		}

		private mcied shmqe(xtecu node)
		{
			if (this.fhfii(node)) {
				return this.aqdxe(node);
			}
			return yjzjo.jzhpt(node).jguae.uvutq<mcied>(node, k.z(5783));
		}

		private void pfvoy(xtecu node)
		{
			if (node == null) {
				throw new ArgumentNullException(k.z(3680));
			}
			this.csmir(node);
		}

		private void qcchh(xtecu node)
		{
			if (node == null) {
				throw new ArgumentNullException(k.z(6602));
			}
		}

		private IEnumerable<xtecu> xibos(xtecu node, zxeln kind)
		{
			if (!this.wuxul(node)) {
				return this.hylcw(node).ypgba<xtecu>(node, kind);
			}
			if (node.kccut) {
				jzawt link = (jzawt)node;
				return link.dxwdy.mltkx.ypgba<xtecu>(link.dxwdy, kind);
			}
			// A node that is not cytuh has no children; for one that is, the entries from jfedt
			// are filtered by kyplf and then passed through mhshx.
			IEnumerable<xtecu> result = !node.cytuh ? Enumerable.Empty<xtecu>() : this.jfedt(node as jwudm, kind).Where(new Func<xtecu, bool>(this.kyplf));
			result = this.mhshx(result);
			// Extra entries from tztck are added only when tztck is in use and kind includes
			// bkjxk.
			if (!this.rhmlo.yfdyf && this.bcnqj(kind)) {
				result = result.Concat(this.tztck.slusb(node));
			}
			return result;
		}

		private bool bcnqj(zxeln kind)
		{
			// Tests a flag bit: it is true for bkjxk alone and for any value that combines bkjxk
			// with other bits.
			return (kind & zxeln.bkjxk) == zxeln.bkjxk;
		}

		private void hdjtt(xtecu node)
		{
			if (node == null) {
				throw new ArgumentNullException(k.z(3699));
			}
		}

		private bool hjpij(figwy path)
		{
			// This comparison is case-sensitive, unlike wuxul, which ignores case when it compares
			// with bilqk.
			return path.mlgwf == this.bilqk;
		}

		private long tkkre(xtecu node)
		{
			if (this.wuxul(node)) {
				return this.ajnba(node);
			}
			return this.hylcw(node).hzstr(node);
		}

		private long ajnba(xtecu node)
		{
			if (this.fhfii(node)) {
				return this.uzywt(node);
			}
			// A link's size is the length of the content vlcxb builds for it, which ofloz makes
			// from the link target's path.
			return this.vlcxb(node, itrlf.klmwm).etqrp().Length;
		}

		private void lkthk(xtecu node)
		{
			if (node == null) {
				throw new ArgumentNullException(k.z(6602));
			}
		}

		private void alknr(IEnumerable<figwy> paths)
		{
			if (paths == null) {
				throw new ArgumentNullException(k.z(5949));
			}
		}

		private crhyx vlcxb(xtecu node, itrlf mode)
		{
			if (this.wuxul(node)) {
				return this.ofloz(node, mode);
			}
			return node.mltkx.rgdwe(node, mode);
		}

		private crhyx ofloz(xtecu node, itrlf mode)
		{
			if (this.fhfii(node)) {
				return this.ugrfa(node, mode);
			}
			// A local link's content is built from the path of its target (dxwdy), not from stored
			// data.
			return crhyx.tusly(tpxuw.akfio(((jzawt)node).dxwdy.tsopm));
		}

		private void foqbm(xtecu node, itrlf mode)
		{
			if (node == null) {
				throw new ArgumentNullException(k.z(6602));
			}
			if (mode == null) {
				throw new ArgumentNullException(k.z(3656));
			}
		}

		private jwudm fvmhd()
		{
			return this.oywbr();
		}

		private void xsnye()
		{
			((xtecu)this.tbkfn()).uotxn(new Func<xtecu, bool>(this.wlbvn));
		}

		private bool pobst(xtecu node)
		{
			return node.mltkx.bilqk == k.z(4938);
		}

		private static void naeur(xtecu source, xtecu target)
		{
			if (source == null) {
				throw new ArgumentNullException(k.z(3670));
			}
			if (target == null) {
				throw new ArgumentNullException(k.z(4011));
			}
		}

		private xtecu aypof(xtecu source, xtecu target, figwy targetPath)
		{
			if (source == null) {
				throw new ArgumentNullException(k.z(3784));
			}
			if (target == null) {
				throw new ArgumentNullException(k.z(4000));
			}
			xtecu resolvedTarget = target;
			// A link target is resolved with klvei, and the resolved node must be cytuh.
			if (resolvedTarget.kccut) {
				resolvedTarget = ((jzawt)target).klvei();
			}
			if (!resolvedTarget.cytuh) {
				throw new ArgumentException(k.z(4018), k.z(4000));
			}
			// Checks run in order: the source is not the root, its path differs from both target
			// paths, and targetPath does not satisfy tlxcz against the source path; each failure
			// throws fzvds.
			this.csmir(source);
			this.pugjj(source.tsopm, target.tsopm);
			this.pugjj(source.tsopm, targetPath);
			this.yoqhz(source.tsopm, targetPath);
			return resolvedTarget;
		}

		private void yoqhz(figwy sourcePath, figwy targetPath)
		{
			if (targetPath.tlxcz(sourcePath)) {
				throw new fzvds(k.z(4087));
			}
		}

		private void pugjj(figwy sourcePath, figwy targetPath)
		{
			if (sourcePath == targetPath) {
				throw new fzvds(k.z(3873));
			}
		}

		private void lietr(xtecu node)
		{
			if (node == null) {
				throw new ArgumentNullException(k.z(6602));
			}
		}

		private xtecu bdclz(xtecu node, string newName)
		{
			if (!this.wuxul(node)) {
				return node.mltkx.dcddu(node, newName);
			}
			figwy originalPath = node.tsopm;
			xtecu result = node;
			if (this.fhfii(node)) {
				result = this.tfkll(node, newName);
			}
			// aoank is called only when tfkll returned a different node; tztck.skmni is called for
			// every local node with the path it had before the rename.
			if (node != result) {
				this.aoank(new xtecu[] {
					result
				});
			}
			this.tztck.skmni(node, originalPath, result);
			return result;
		}

		private bool fhfii(xtecu node)
		{
			// A link takes the plain-node path only when rhmlo.yfdyf is set; any other node always
			// does.
			if (node.kccut) {
				return this.rhmlo.yfdyf;
			}
			return true;
		}

		private void jsrwr(xtecu node, string newName)
		{
			if (node == null) {
				throw new ArgumentNullException(k.z(6602));
			}
			if (string.IsNullOrEmpty(newName)) {
				throw new ArgumentException(k.z(3870));
			}
			this.csmir(node);
		}

		private void csmir(xtecu node)
		{
			if (this.cxdjn(node)) {
				throw new fzvds(k.z(4887));
			}
		}

		private bool cxdjn(xtecu node)
		{
			// Compared with Equals against the root from tbkfn, so csmir refuses any node equal to
			// the root.
			return node.Equals(this.tbkfn());
		}

		private xtecu vbwgl(xtecu node, jpzxs value)
		{
			if (this.wuxul(node)) {
				return this.rpmjc(node, value);
			}
			return this.hylcw(node).bcrdh(node, value);
		}

		private xtecu rpmjc(xtecu node, jpzxs value)
		{
			// A local link handled through its target is returned unchanged, with no value
			// written; okjzn and pebgd below do the same.
			if (!this.fhfii(node)) {
				return node;
			}
			return this.lqitu(node, value);
		}

		private void hjuri(xtecu node)
		{
			if (node == null) {
				throw new ArgumentNullException(k.z(6602));
			}
		}

		private xtecu xdsik(xtecu node, mcied value)
		{
			if (this.wuxul(node)) {
				return this.okjzn(node, value);
			}
			return this.hylcw(node).vgxjq(node, value);
		}

		private xtecu okjzn(xtecu node, mcied value)
		{
			if (!this.fhfii(node)) {
				return node;
			}
			return this.hsskn(node, value);
		}

		private void ugwcl(xtecu node, mcied value)
		{
			if (node == null) {
				throw new ArgumentNullException(k.z(6602));
			}
			if (value == null) {
				throw new ArgumentNullException(k.z(3862));
			}
		}

		private xtecu rhmbm(xtecu node, crhyx content)
		{
			if (this.wuxul(node)) {
				return this.pebgd(node, content);
			}
			return node.mltkx.ghmme(node, content);
		}

		private xtecu pebgd(xtecu node, crhyx content)
		{
			if (!this.fhfii(node)) {
				return node;
			}
			return this.hgdku(node, content);
		}

		private void jkqus(xtecu node, crhyx content)
		{
			if (node == null) {
				throw new ArgumentNullException(k.z(6602));
			}
			if (content == null) {
				throw new ArgumentNullException(k.z(3946));
			}
		}

		private static void clvkg(string message, xtecu node)
		{
			// A null node throws gukgo only when wptlx.prmdh is null or its ndjeu is set;
			// otherwise the call returns silently.
			if (node != null) {
				return;
			}
			if (wptlx.prmdh == null || wptlx.prmdh.ndjeu) {
				throw new gukgo(message);
			}
		}

		private static bool jcoio(xtecu first, xtecu second)
		{
			// xtecu is an interface, so != compares references, and two distinct objects that are
			// Equals still count as different.
			return first != second;
		}

		private void napko()
		{
			// Each of these tables has exactly the three kinds uuodx, aobvs and bkjxk as keys, so
			// a combined flag value is not a key.
			this.zcguy = new Dictionary<zxeln, Func<xtecu, xtecu, xtecu>>();
			this.zcguy[zxeln.uuodx] = new Func<xtecu, xtecu, xtecu>(this.vjejn);
			this.zcguy[zxeln.aobvs] = new Func<xtecu, xtecu, xtecu>(this.mapzd);
			this.zcguy[zxeln.bkjxk] = new Func<xtecu, xtecu, xtecu>(this.jnkzc);
		}

		private void svhaj()
		{
			this.dbhsx = new Dictionary<zxeln, Func<xtecu, xtecu, xtecu>>();
			this.dbhsx[zxeln.uuodx] = new Func<xtecu, xtecu, xtecu>(this.bpdwt);
			this.dbhsx[zxeln.aobvs] = new Func<xtecu, xtecu, xtecu>(this.ppool);
			this.dbhsx[zxeln.bkjxk] = new Func<xtecu, xtecu, xtecu>(this.mkpsk);
		}

		private void gcalh()
		{
			this.lskiy = new Dictionary<zxeln, Func<string, jwudm, egrue, xtecu>>();
			this.lskiy[zxeln.uuodx] = new Func<string, jwudm, egrue, xtecu>(this.jdqhb);
			this.lskiy[zxeln.aobvs] = new Func<string, jwudm, egrue, xtecu>(this.zapnc);
			this.lskiy[zxeln.bkjxk] = new Func<string, jwudm, egrue, xtecu>(this.uited);
		}

		private void ntslm()
		{
			this.emiya = new Dictionary<zxeln, Func<xtecu, xtecu, xtecu>>();
			this.emiya[zxeln.uuodx] = new Func<xtecu, xtecu, xtecu>(this.hbldi);
			this.emiya[zxeln.bkjxk] = new Func<xtecu, xtecu, xtecu>(this.ptfoa);
			this.emiya[zxeln.aobvs] = new Func<xtecu, xtecu, xtecu>(this.nddzd);
		}

		private xtecu axthb(xtecu source, xtecu target)
		{
			if (source == null) {
				throw new ArgumentNullException(k.z(3699));
			}
			if (target == null) {
				throw new ArgumentNullException(k.z(3967));
			}
			// A link source is resolved first; a resolved node owned by another instance is
			// returned without further checks.
			xtecu resolved = this.gdari(source);
			if (!this.wuxul(resolved)) {
				return resolved;
			}
			if (!resolved.cytuh) {
				throw new ArgumentException(k.z(4018), source.tsopm.sdrqv);
			}
			if (this.ourcc(target)) {
				throw new ArgumentException(k.z(3957), k.z(3967));
			}
			// pejwi gets the original source, not the resolved node.
			source = this.pejwi(source);
			return source;
		}

		private xtecu gdari(xtecu node)
		{
			if (node.kccut) {
				return ((jzawt)node).klvei();
			}
			return node;
		}

		private xtecu wxaxt(xtecu node, jwudm parent)
		{
			if (this.wuxul(node)) {
				return node;
			}
			// A node from another instance is represented here by a new uited node, named with
			// tpxuw.pfomf of its ppwcu, with the original node stored in the options.
			string name = tpxuw.pfomf(node.ppwcu);
			egrue options = new egrue();
			options.irqli(k.z(4440), node);
			return this.uited(name, parent, options);
		}

		private bool ourcc(xtecu node)
		{
			return !this.wuxul(node) && !node.gpewr();
		}

		private xtecu pejwi(xtecu node)
		{
			// xyofy runs only when gpewr is false, with the node's ejvae and the node itself.
			if (!node.gpewr()) {
				this.xyofy(node.ejvae, node);
			}
			return node;
		}

		private void xydon(xtecu node)
		{
			if (!this.wuxul(node)) {
				throw new ArgumentException(k.z(3926), k.z(6602));
			}
		}

		private bool wuxul(xtecu node)
		{
			// Ownership test used by most operations here: it compares ordinally and ignores case.
			return node.ywfwf.Equals(this.bilqk, StringComparison.OrdinalIgnoreCase);
		}

		private void ejroj(xtecu node)
		{
			if (!this.wuxul(node)) {
				return;
			}
			if (node.kccut) {
				// A link may not replace an entry tztck already has at its path.
				xtecu existing = this.tztck.lixwg(node.tsopm);
				if (existing != null) {
					throw new ArgumentException(k.z(2189), node.tsopm.sdrqv);
				}
				Tuple<bool, object> option = node.uncxk.ooojx(k.z(2200));
				// A per-node option in uncxk, when present, takes precedence over wbwlq.wymou;
				// when the resulting value is false and fqrhg finds the path, the link is refused.
				if (!(option.Item1 ? ((bool)option.Item2) : this.wbwlq.wymou) && this.fqrhg(node.tsopm)) {
					throw new ArgumentException(k.z(2189), node.tsopm.sdrqv);
				}
				return;
			}
			// A plain local node is refused whenever fqrhg finds its path.
			if (this.fqrhg(node.tsopm)) {
				throw new ArgumentException(k.z(2189), node.tsopm.sdrqv);
			}
		}
	}
}
