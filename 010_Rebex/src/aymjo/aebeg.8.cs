/*
 * Implements aebeg's per-node operations and decides where each one runs. For each node, arzal
 * decides whether this instance handles it or whether the call goes to the ejbpv that ctpan gets
 * from nbvda using the node's mpmlb. famks splits the nodes handled here further. Nodes that are
 * not qidfh, or every node while zbhwr.yczol is set, use helpers such as woeca, dwmem, gfmlj,
 * adrlt and jmtfs. The other nodes read stored values, get content from evgzm, or are left as they
 * are. The protected virtual methods raise events, and guard methods throw before an operation
 * goes on.
 */
using aymjo;
using System;
using System.Linq;
using System.Collections.Generic;
using Rebex.IO.FileSystem;
namespace aymjo
{
	// ========= aymjo.aebeg
	internal abstract partial class aebeg : cuxuu, ejbpv, cjebi, tyaqu, IDisposable, cukxo, royzz, waxvl, IEquatable<aebeg>
	{
		// ========= aebeg:qvksc
		protected virtual void qvksc(fwdma<Tuple<ghsrh, NodeContentParameters, NodeContent>> p0)
		{
			// The delegate is copied to a local before the null test, so a handler removed on
			// another thread between the test and the call cannot cause a null invocation; every
			// raising method here uses this pattern.
			var k = this.vlejq;
			if (k != null) k(this, p0);
			// carhg runs with or without a handler, as in sgpkj; after a handler, so content it
			// placed in Item3 is the one linked.
			carhg(p0);
		}
		// ========= aebeg:kmrab
		protected virtual void kmrab(fwdma<Tuple<ghsrh, NodeAttributes>> p0)
		{
			var k = this.jwmnk;
			if (k != null) k(this, p0);
		}
		// ========= aebeg:nyyqg
		protected virtual void nyyqg(fwdma<Tuple<ghsrh, NodeAttributes>> p0)
		{
			var k = this.dcrjc;
			if (k != null) k(this, p0);
		}
		// ========= aebeg:eebfr
		protected virtual void eebfr(fwdma<Tuple<ghsrh, ghsrh>> p0)
		{
			var k = this.lnuah;
			if (k != null) k(this, p0);
		}
		// ========= aebeg:srtgi
		protected virtual void srtgi(hndlh<Tuple<ghsrh, ghsrh>> p0)
		{
			var k = this.lgzae;
			if (k != null) k(this, p0);
		}
		// ========= aebeg:utmzd
		protected virtual void utmzd(fwdma<Tuple<ghsrh, ghsrh>> p0)
		{
			var k = this.nfksa;
			if (k != null) k(this, p0);
		}
		// ========= aebeg:onfzd
		protected virtual object onfzd(ghsrh p0, string p1)
		{
			return null;
		}
		// ========= aebeg:arumk
		protected virtual object arumk(ghsrh p0, string p1, object p2)
		{
			return opzfn;
		}
		// ========= aebeg:fafgy
		protected virtual void fafgy(fwdma<Tuple<ghsrh, string, object>> p0)
		{
			var k = this.xrytn;
			if (k != null) k(this, p0);
		}
		// ========= aebeg:uofrs
		protected virtual void uofrs(fwdma<Tuple<ghsrh, string, object>> p0)
		{
			var k = this.upeto;
			if (k != null) k(this, p0);
		}
		// ========= aebeg:pvblr
		protected virtual void pvblr(hndlh<Tuple<ghsrh, string>> p0)
		{
			var k = this.hbgbr;
			if (k != null) k(this, p0);
		}
		// ========= aebeg:gtlmu
		protected virtual void gtlmu(fwdma<Tuple<ghsrh, string, object>> p0)
		{
			var k = this.dpiri;
			if (k != null) k(this, p0);
		}
		// ========= aebeg:pufmf
		protected virtual void pufmf(hndlh<Tuple<ghsrh, string, object>> p0)
		{
			var k = this.yperp;
			if (k != null) k(this, p0);
		}
		// ========= aebeg:xgkby
		protected virtual void xgkby(fwdma<Tuple<ghsrh, string>> p0)
		{
			var k = this.kqshc;
			if (k != null) k(this, p0);
		}
		// ========= aebeg:jedsu
		protected virtual void jedsu(bool p0)
		{
			// cswww runs before ujaac is disposed, so nbvda.obhpu for neuad, when wxgmy allows it,
			// happens while ujaac is still usable.
			if (!p0) return;
			cswww();
			this.ujaac.Dispose();
		}
		// ========= aebeg:kuozk
		protected virtual void kuozk(hndlh<ghsrh> p0)
		{
			var k = this.jipbp;
			if (k != null) k(this, p0);
		}
		// ========= aebeg:axnzu
		protected virtual void axnzu(fwdma<Tuple<ghsrh, NodeTimeInfo>> p0)
		{
			var k = this.fmnob;
			if (k != null) k(this, p0);
		}
		// ========= aebeg:hlddd
		protected virtual void hlddd(hndlh<ghsrh> p0)
		{
			var k = this.zlzhe;
			if (k != null) k(this, p0);
		}
		// ========= aebeg:tbing
		protected virtual void tbing(fwdma<Tuple<ghsrh, NodeTimeInfo>> p0)
		{
			var k = this.pguoo;
			if (k != null) k(this, p0);
		}
		// ========= aebeg:jnhry
		private IEnumerable<TNode> jnhry<TNode>(IEnumerable<ghsrh> p0) where TNode : class, ghsrh
		{
			// Cast is lazy: an element that is not a TNode throws InvalidCastException only when
			// enumeration reaches it.
			return Enumerable.Cast<TNode>(p0);
		}
		// ========= aebeg:krvak
		private IEnumerable<TNode> krvak<TNode>(IEnumerable<ghsrh> p0) where TNode : class, ghsrh
		{
			// ToList enumerates at once, so a bad element throws here and later changes to p0 do
			// not reach the returned list.
			return Enumerable.ToList(Enumerable.Cast<TNode>(p0));
		}
		// ========= aebeg:nkcrd
		private bool nkcrd(ghsrh p0)
		{
			if (!arzal(p0))
			{
				return ((cukxo)ctpan(p0)).hfrbv(p0);
			}
			return pbvyf(p0);
		}
		// ========= aebeg:qnknr
		private ghsrh qnknr(wqmsy p0)
		{
			var k = zbhwr.yczol;
			// While zbhwr.yczol is set, no lookup goes through aocgy and the result is null.
			if (k) return null;
			return aocgy.ezwnh(p0);
		}
		// ========= aebeg:yjpsu
		private bool yjpsu(wqmsy p0)
		{
			var k = pnssd.netvx(p0);
			return k || pnwqm(p0);
		}
		// ========= aebeg:gvswa
		private bool gvswa(wqmsy p0, ghsrh p1)
		{
			if (!arzal(p1)) return false;
			// Three cases: if arzal rejects p1 the result is false; if p1 has no pgiqu it is true;
			// otherwise it is true only when p0 differs from pgiqu's cwevv.
			if (p1.pgiqu == null) return true;
			return p0 != p1.pgiqu.cwevv;
		}
		// ========= aebeg:ctpan
		private ejbpv ctpan(ghsrh p0)
		{
			return nbvda.hpdyx(p0, p0.mpmlb);
		}
		// ========= aebeg:vvuke
		private ghsrh vvuke(wqmsy p0)
		{
			// The first path segment is skipped and the fold starts from pquqe(), so for segments
			// [s0, a, b] the result is fwyxt applied to qjjth(qjjth(start, a), b).
			var k = Enumerable.Skip((IEnumerable<string>)p0, 1);
			var l = new dxskj(pquqe(), false);
			var m = zuost();
			return Enumerable.Aggregate<string, dxskj, onxet>(k, l, m, new Func<dxskj, onxet>(vxxkp.dqasn.fwyxt));
		}
		// ========= aebeg:wxgmy
		private bool wxgmy()
		{
			// cswww and lefce do nothing unless this is true, which happens when nbvda.ibuqf is
			// false or qswym.dyrpw is true.
			var k = !nbvda.ibuqf;
			return k || qswym.dyrpw;
		}
		// ========= aebeg:cswww
		private void cswww()
		{
			var k = wxgmy();
			if (!k) return;
			nbvda.obhpu(this.neuad);
		}
		// ========= aebeg:lqkxs
		private void lqkxs()
		{
			var k = new muclu();
			k.xlnar = this;
			// Until dhdcy is set, the method re-queues itself through ujaac.ykgqc and returns;
			// once a run has started, gsqum makes later calls no-ops.
			if (!dhdcy)
			{
				ujaac.ykgqc(new Action(lqkxs));
				return;
			}
			if (gsqum) return;
			gsqum = true;
			try
			{
				k.owquz = pquqe();
				// aqqwk links fvhbn to the pquqe node and passes it to nbvda before each cdewb
				// node reaches k.vfcqa; lwixe runs last, and only when zbhwr.rfusd is set.
				aqqwk(k.owquz, fvhbn);
				cdewb.ForEach(new Action<ghsrh>(k.vfcqa));
				if (zbhwr.rfusd) lwixe();
			}
			catch (Exception o)
			{
				// gsqum is cleared and the method re-queued before the throw, so a later
				// ujaac-driven call can try again; the caught exception becomes the inner
				// exception.
				gsqum = false;
				ujaac.ykgqc(new Action(lqkxs));
				throw (new Rebex.IO.FileSystem.FileSystemException(xenli, o));
			}
		}
		// ========= aebeg:cbmho
		private bool cbmho(wqmsy p0)
		{
			// Tries Directory, then File, then Root, and stops at the first type that hfrbv
			// accepts; each try builds a fresh acaii.
			return ehjwp(p0, NodeType.Directory) || ehjwp(p0, NodeType.File) || ehjwp(p0, NodeType.Root);
		}
		// ========= aebeg:ehjwp
		private bool ehjwp(wqmsy p0, NodeType p1)
		{
			var k = new acaii(p0, p1);
			// The probe's mpmlb points back to this instance before hfrbv is asked about it.
			k.mpmlb = this;
			var l = hfrbv(k);
			return l;
		}
		// ========= aebeg:snnfd
		private bool snnfd(wqmsy p0)
		{
			var k = new lmbjf();
			k.vjysu = this;
			k.xachk = p0.flnsg;
			var l = pquqe();
			// Same fold as vvuke, but over the segments that hkvtd.sinhk makes from pxgkx;
			// lmbjf.hhmzt, holding this and flnsg, turns the final dxskj into the bool.
			var at = hkvtd.sinhk(p0.pxgkx);
			var bt = Enumerable.Skip(at, 1);
			return Enumerable.Aggregate<string, dxskj, bool>(bt, new dxskj(l, false), zuost(), new Func<dxskj, bool>(k.hhmzt));
		}
		// ========= aebeg:zuost
		private Func<dxskj, string, dxskj> zuost()
		{
			return new Func<dxskj, string, dxskj>(qjjth);
		}
		// ========= aebeg:upmuy
		private void upmuy(Action p0)
		{
			if (cjutz.hixab)
			{
				ujaac.xcmei(p0);
				return;
			}
			ujaac.fnvow(p0, false);
		}
		// ========= aebeg:rukad
		private void rukad(ghsrh p0, cuxuu p1)
		{
			// Only a jvasb node receives a non-null p1 through wmdky; every other case does
			// nothing.
			if (p1 == null) return;
			var k = p0 as jvasb;
			if (k == null) return;
			k.wmdky(p1);
		}
		// ========= aebeg:vqhtw
		private bool vqhtw(wqmsy p0)
		{
			return vkwvc.Equals(p0);
		}
		// ========= aebeg:cemzp
		private bool cemzp(string p0, onxet p1, NodeType p2)
		{
			// The node built by wvrma with a new qgalv exists only for the hfrbv test.
			var k = wvrma(p2, p0, p1, new qgalv());
			var l = hfrbv(k);
			return l;
		}
		// ========= aebeg:thanf
		private void thanf(ghsrh p0)
		{
			var k = p0 == null;
			if (!k) return;
			throw (new ArgumentNullException("node"));
		}
		// ========= aebeg:xwpwp
		private void xwpwp(ghsrh p0)
		{
			var k = p0 == null;
			if (!k) return;
			throw (new ArgumentNullException("node"));
		}
		// ========= aebeg:aqqwk
		private void aqqwk(onxet p0, cuxuu p1)
		{
			rukad(p0, p1);
			kmucu(p1);
		}
		// ========= aebeg:kmucu
		private void kmucu(cuxuu p0)
		{
			if (p0 == null) return;
			// Passing true makes lefce call cswww first, so when wxgmy holds the order is
			// obhpu(neuad) and then cadsz(neuad, p0).
			lefce(p0, true);
		}
		// ========= aebeg:lefce
		private void lefce(cuxuu p0, bool p1=false)
		{
			var k = wxgmy();
			if (!k) return;
			if (p1) cswww();
			nbvda.cadsz(neuad, p0);
		}
		// ========= aebeg:owdej
		private NodeAttributes owdej(ghsrh p0)
		{
			var k = arzal(p0);
			// uhpup, trtvi, knhrc, nomkr and mpjyf route their nodes the same way as here.
			if (k) return laqdv(p0);
			return ctpan(p0).qyqlm(p0);
		}
		// ========= aebeg:laqdv
		private NodeAttributes laqdv(ghsrh p0)
		{
			var k = famks(p0);
			if (k) return woeca(p0);
			// A non-famks node reads its attributes through its tyzyh view under a fixed key;
			// irrkt does the same for NodeTimeInfo under its own key.
			return mbdkr(p0).xddxv.tqpjr<NodeAttributes>(p0, "___Rebex.Vfs_Attributes___");
		}
		// ========= aebeg:mbdkr
		private static tyzyh mbdkr(ghsrh p0)
		{
			// as yields null when p0 is not a tyzyh.
			return p0 as tyzyh;
		}
		// ========= aebeg:uhpup
		private NodeTimeInfo uhpup(ghsrh p0)
		{
			var k = arzal(p0);
			if (k) return irrkt(p0);
			return ctpan(p0).lichs(p0);
		}
		// ========= aebeg:irrkt
		private NodeTimeInfo irrkt(ghsrh p0)
		{
			var k = famks(p0);
			if (k) return dwmem(p0);
			return mbdkr(p0).xddxv.tqpjr<NodeTimeInfo>(p0, "___Rebex.Vfs____DateTimeInfo");
		}
		// ========= aebeg:acioq
		private void acioq(ghsrh p0)
		{
			var k = p0 == null;
			if (!k)
			{
				// A non-null node still fails when it equals pquqe(), through vatci.
				vatci(p0);
				return;
			}
			throw new ArgumentNullException("nodeToDelete");
		}
		// ========= aebeg:kpakq
		private void kpakq(ghsrh p0)
		{
			var k = p0 == null;
			if (!k) return;
			throw (new ArgumentNullException("node"));
		}
		// ========= aebeg:hchsf
		private IEnumerable<ghsrh> hchsf(ghsrh p0, NodeType p1)
		{
			var k = arzal(p0);
			if (!k) return ctpan(p0).tqxpu<ghsrh>(p0, p1);
			// Only gvuww nodes are listed through motxp; the others start from an empty sequence,
			// and thwbo is applied in both cases.
			var o = p0.gvuww ? ((IEnumerable<ghsrh>)motxp(p0 as onxet, p1)) : Enumerable.Empty<ghsrh>();
			o = thwbo(o);
			// aocgy.prrdm items are appended only when zbhwr.yczol is false and p1 contains every
			// bit of NodeType.Root.
			if (zbhwr.yczol) return o;
			if (!riizc(p1)) return o;
			return Enumerable.Concat(o, aocgy.prrdm(p0));
		}
		// ========= aebeg:riizc
		private bool riizc(NodeType p0)
		{
			return (p0 & NodeType.Root) == NodeType.Root;
		}
		// ========= aebeg:dyvey
		private void dyvey(ghsrh p0)
		{
			if (p0 == null) throw new ArgumentNullException("parentNode");
		}
		// ========= aebeg:wnbmh
		private bool wnbmh(wqmsy p0)
		{
			// neuad is the same name that lefce and cswww pass to nbvda.
			return p0.wchhm == neuad;
		}
		// ========= aebeg:trtvi
		private long trtvi(ghsrh p0)
		{
			var k = arzal(p0);
			if (k) return fnegs(p0);
			return ctpan(p0).lueqy(p0);
		}
		// ========= aebeg:fnegs
		private long fnegs(ghsrh p0)
		{
			var k = famks(p0);
			if (k) return gfmlj(p0);
			// Without gfmlj, the length comes from opening the node's content with ReadAccess and
			// reading its stream Length.
			return knhrc(p0, NodeContentParameters.ReadAccess).GetStream().Length;
		}
		// ========= aebeg:bzzeo
		private void bzzeo(ghsrh p0)
		{
			if (p0 == null) throw new ArgumentNullException("node");
		}
		// ========= aebeg:znief
		private void znief(IEnumerable<wqmsy> p0)
		{
			var k = p0 == null;
			if (!k) return;
			throw (new ArgumentNullException("nodePaths"));
		}
		// ========= aebeg:knhrc
		private NodeContent knhrc(ghsrh p0, NodeContentParameters p1)
		{
			var k = arzal(p0);
			if (k) return rvweq(p0, p1);
			return p0.mpmlb.wokcz(p0, p1);
		}
		// ========= aebeg:rvweq
		private NodeContent rvweq(ghsrh p0, NodeContentParameters p1)
		{
			var k = famks(p0);
			if (k) return adrlt(p0, p1);
			// A non-famks node gets read-only content built by hkvtd.ljhpe from the cwevv of its
			// evgzm.
			return NodeContent.CreateReadOnlyContent(hkvtd.ljhpe((p0 as dmqrs).evgzm.cwevv));
		}
		// ========= aebeg:vokbo
		private void vokbo(ghsrh p0, NodeContentParameters p1)
		{
			if (p0 == null) throw new ArgumentNullException("node");
			if (p1 == null) throw new ArgumentNullException("contentParameters");
		}
		// ========= aebeg:bxeoc
		private onxet bxeoc()
		{
			return efclq();
		}
		// ========= aebeg:lwixe
		private void lwixe()
		{
			((ghsrh)pquqe()).snnoa(new Func<ghsrh, bool>(qhzjp));
		}
		// ========= aebeg:ksutn
		private bool ksutn(ghsrh p0)
		{
			// Whether a node counts as detached depends only on its owner's neuad matching this
			// literal.
			return p0.mpmlb.neuad == "!!DETACHED!!";
		}
		// ========= aebeg:smfea
		private static void smfea(ghsrh p0, ghsrh p1)
		{
			if (p0 == null) throw new ArgumentNullException("sourceNode");
			if (p1 == null) throw new ArgumentNullException("targetPath");
		}
		// ========= aebeg:oulrh
		private ghsrh oulrh(ghsrh p0, ghsrh p1, wqmsy p2)
		{
			if (p0 == null) throw new ArgumentNullException("nodeToMove");
			if (p1 == null) throw new ArgumentNullException("newParentNode");
			// A qidfh target parent is replaced by its rnlak() result, which must be gvuww and is
			// returned; the path checks below still use p1.cwevv.
			var o = p1;
			if (o.qidfh) o = (p1 as dmqrs).rnlak();
			if (!o.gvuww) throw (new ArgumentException(jlpzx, "newParentNode"));
			// Rejects these in order: moving the pquqe node, a source path equal to the given
			// parent's path or to p2, and a p2 for which zpxao of the source path holds.
			vatci(p0);
			uzmbu(p0.cwevv, p1.cwevv);
			uzmbu(p0.cwevv, p2);
			bvzpi(p0.cwevv, p2);
			return o;
		}
		// ========= aebeg:bvzpi
		private void bvzpi(wqmsy p0, wqmsy p1)
		{
			var k = p1.zpxao(p0);
			if (k) throw (new Rebex.IO.FileSystem.FileSystemException(cghoz));
		}
		// ========= aebeg:uzmbu
		private void uzmbu(wqmsy p0, wqmsy p1)
		{
			var k = p0 == p1;
			if (k) throw (new Rebex.IO.FileSystem.FileSystemException(cdysu));
		}
		// ========= aebeg:iulor
		private void iulor(ghsrh p0)
		{
			if (p0 == null) throw new ArgumentNullException("node");
		}
		// ========= aebeg:nznxs
		private ghsrh nznxs(ghsrh p0, string p1)
		{
			var k = arzal(p0);
			if (!k) return p0.mpmlb.pxpdx(p0, p1);
			// The old path is saved before hzrht may produce a different node m. Only then is m
			// passed to ppsjq, while aocgy.hxpty always gets the original node, its old path and
			// the result.
			var l = p0.cwevv;
			var m = p0;
			var n = famks(p0);
			if (n) m = hzrht(p0, p1);
			var o = p0 != m;
			if (o) ppsjq(new ghsrh[] { m });
			aocgy.hxpty(p0, l, m);
			return m;
		}
		// ========= aebeg:famks
		private bool famks(ghsrh p0)
		{
			var k = p0.qidfh;
			// True for every node that is not qidfh; a qidfh node gives true only while
			// zbhwr.yczol is set.
			if (!k) return true;
			return zbhwr.yczol;
		}
		// ========= aebeg:wultw
		private void wultw(ghsrh p0, string p1)
		{
			if (p0 == null) throw new ArgumentNullException("node");
			// Null and empty names both throw, and the node must also differ from pquqe().
			if (string.IsNullOrEmpty(p1)) throw new ArgumentException("newName");
			vatci(p0);
		}
		// ========= aebeg:vatci
		private void vatci(ghsrh p0)
		{
			if (earaw(p0)) throw (new Rebex.IO.FileSystem.FileSystemException(qjccz));
		}
		// ========= aebeg:earaw
		private bool earaw(ghsrh p0)
		{
			// pquqe() is evaluated on every check, and Equals is called on p0, so p0 must be
			// non-null.
			return p0.Equals(pquqe());
		}
		// ========= aebeg:nomkr
		private ghsrh nomkr(ghsrh p0, NodeAttributes p1)
		{
			var k = arzal(p0);
			if (k) return xuavl(p0, p1);
			return ctpan(p0).idpdj(p0, p1);
		}
		// ========= aebeg:xuavl
		private ghsrh xuavl(ghsrh p0, NodeAttributes p1)
		{
			var k = famks(p0);
			// A non-famks node is returned as it is, and p1 is not applied.
			if (!k) return p0;
			return jmtfs(p0, p1);
		}
		// ========= aebeg:cuvcb
		private void cuvcb(ghsrh p0)
		{
			var k = p0 == null;
			if (!k) return;
			throw (new ArgumentNullException("node"));
		}
		// ========= aebeg:mpjyf
		private ghsrh mpjyf(ghsrh p0, NodeTimeInfo p1)
		{
			var k = arzal(p0);
			if (k) return xeykt(p0, p1);
			return ctpan(p0).vthza(p0, p1);
		}
	}

}
