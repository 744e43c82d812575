/*
 * Provides the overridable hooks and private helpers behind tree operations on gtrza nodes: copy,
 * move, rename, child listing, attributes, dates, length and content. Most node helpers first ask
 * ikixb whether the node is handled here; if not, the call goes to the bdywb that onoyw.kygxg
 * returns for the node and its jfhig. For handled nodes, lqbsn decides between the direct path and
 * the one that reads a link's stored data. Setup in maexw is deferred through fimmu until efxkb is
 * set and guarded by hrrcx. Listener registration with onoyw is keyed by qjljb and gated by fosxw,
 * and qxuig unregisters before disposing fimmu.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Versioning;
using System.Security.Cryptography;

namespace tvxml
{
	internal abstract partial class jcuue : yhqik, bdywb, hfmji, hokwo, IDisposable, lgykk, xwmzi, udgeb, IEquatable<jcuue>
	{
		/// <summary>
		/// Elements that are not ovbrr are skipped without error; only the ovbrr ones go to
		/// wbqfn.xczmn together with the shared hmmfn.brzgk.pwoot action.
		/// </summary>
		protected virtual void qjwpu(IEnumerable<gtrza> toNotifyNodes)
		{
			if (toNotifyNodes == null)
			{
				throw new ArgumentNullException("toNotifyNodes");
			}
			
			wbqfn.xczmn<ovbrr>(Enumerable.OfType<ovbrr>(toNotifyNodes), new System.Action<ovbrr>(hmmfn.brzgk.pwoot));
		}

		protected virtual IEnumerable<gtrza> xkgcj(IEnumerable<zqrvi> paths)
		{
			// ToList runs acsfb for every path at once instead of on each enumeration. A null
			// paths makes Select throw ArgumentNullException.
			return Enumerable.ToList(Enumerable.Select<zqrvi, gtrza>((System.Collections.Generic.IEnumerable<zqrvi>)paths, new System.Func<zqrvi, gtrza>(this.acsfb)));
		}

		/// <summary>
		/// copiedNode is written before the per-kind handler in xolvt runs. Because it is a ref
		/// parameter, the caller still holds the created node if that handler throws. For a node
		/// not handled here, the other store's zzbpw does the copy and its result is both stored
		/// and returned.
		/// </summary>
		protected virtual gtrza rrudz(gtrza sourceNode, gtrza targetNode, ref gtrza copiedNode)
		{
			if (!this.ikixb(targetNode))
			{
				copiedNode = this.jgaxh(targetNode).zzbpw(sourceNode, targetNode);
				return copiedNode;
			}
			somcl options = this.ezpcb(sourceNode);
			// The copy keeps the source's kind jufxy and name vkmwt; targetNode as iqfaq yields
			// null when the target is not an iqfaq.
			copiedNode = this.mjrvl(sourceNode.jufxy, sourceNode.vkmwt, targetNode as iqfaq, options);
			this.nlawp(copiedNode);
			copiedNode = this.sbawb(copiedNode);
			return this.xolvt[sourceNode.jufxy](sourceNode, copiedNode);
		}

		protected virtual gtrza glhfx(gtrza sourceNode, gtrza targetNode)
		{
			// Content is copied only when lqbsn holds; for a link while qraog.tvvmo is off, the
			// source is returned with nothing written.
			if (this.lqbsn(sourceNode))
			{
				return this.fbmvl(sourceNode, targetNode);
			}
			return sourceNode;
		}

		/// <summary>
		/// Returns sourceNode, not the target, so callers can chain on the source.
		/// </summary>
		protected virtual gtrza fbmvl(gtrza sourceNode, gtrza targetNode)
		{
			using (Stream sourceStream = sourceNode.jfhig.tqzsr(sourceNode, nuaeu.zfrqs).tzskn())
			{
				// The source is opened with nuaeu.zfrqs through its own jfhig and the target with
				// nuaeu.ofkdp; the nested usings dispose the target stream, then the target
				// content, then the source stream.
				using (szjfs targetContent = targetNode.brups(nuaeu.ofkdp))
				{
					using (Stream targetStream = targetContent.tzskn())
					{
						sourceStream.CopyTo(targetStream);
					}
				}
			}
			return sourceNode;
		}

		protected virtual gtrza uxwwq(gtrza sourceNode, gtrza targetNode)
		{
			// (xtcna)(-1) sets every bit, so any bit test on the mode passes; for example ydgrg
			// gives -1 & 8 == 8. Each child is handed to zzbpw with the same targetNode.
			foreach (gtrza child in sourceNode.jfhig.ysaac<gtrza>(sourceNode, unchecked((xtcna)(-1))))
			{
				this.zzbpw(child, targetNode);
			}
			return sourceNode;
		}

		protected virtual somcl ezpcb(gtrza node)
		{
			somcl options = new somcl();
			// For a node with xnnht set, the node is read as rcrgm and its jqwcb goes into the
			// options; all other nodes pass null.
			options.bfsdu(this.eczsp, node.xnnht ? (node as rcrgm).jqwcb : null);
			return options;
		}


		protected virtual gtrza nnqnq(gtrza sourceNode, gtrza targetNode)
		{
			return this.naorx(sourceNode, targetNode);
		}

		/// <summary>
		/// kotgv, qddtj and dphda all default to afsoi but can be overridden one by one.
		/// </summary>
		protected virtual gtrza kotgv(gtrza sourceNode, gtrza targetNode)
		{
			return this.afsoi(sourceNode, targetNode);
		}

		protected virtual gtrza qddtj(gtrza sourceNode, gtrza targetNode)
		{
			return this.afsoi(sourceNode, targetNode);
		}

		protected virtual gtrza dphda(gtrza sourceNode, gtrza targetNode)
		{
			return this.afsoi(sourceNode, targetNode);
		}

		/// <summary>
		/// The event field is copied to a local before the null test, so a handler removed on
		/// another thread between test and call cannot cause a NullReferenceException. With no
		/// subscribers nothing happens. Every raiser below follows this pattern and differs only in
		/// the field and argument type.
		/// </summary>
		protected virtual void uabnn(nlhqe<object> e)
		{
			EventHandler<nlhqe<object>> handler = this.gjnyl;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void igcpw(kjnug<iqfaq> e)
		{
			EventHandler<kjnug<iqfaq>> handler = this.ehucg;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void lpexr(kjnug<iqfaq> e)
		{
			EventHandler<kjnug<iqfaq>> handler = this.qhexv;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void rkkqo(nlhqe<IEnumerable<zqrvi>> e)
		{
			EventHandler<nlhqe<IEnumerable<zqrvi>>> handler = this.nwetl;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void pncpi(kjnug<Tuple<IEnumerable<zqrvi>, IEnumerable<gtrza>>> e)
		{
			EventHandler<kjnug<Tuple<IEnumerable<zqrvi>, IEnumerable<gtrza>>>> handler = this.qepgs;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void mjujv(kjnug<Tuple<IEnumerable<zqrvi>, IEnumerable<gtrza>>> e)
		{
			EventHandler<kjnug<Tuple<IEnumerable<zqrvi>, IEnumerable<gtrza>>>> handler = this.btnmd;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void iwiap(nlhqe<zqrvi> e)
		{
			EventHandler<nlhqe<zqrvi>> handler = this.fdile;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void oyckm(kjnug<Tuple<zqrvi, gtrza>> e)
		{
			EventHandler<kjnug<Tuple<zqrvi, gtrza>>> handler = this.pfymb;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void uoiib(kjnug<Tuple<zqrvi, gtrza>> e)
		{
			EventHandler<kjnug<Tuple<zqrvi, gtrza>>> handler = this.nxivb;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void fjktq(nlhqe<gtrza> e)
		{
			EventHandler<nlhqe<gtrza>> handler = this.borbv;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void stipw(kjnug<Tuple<gtrza, bool>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, bool>>> handler = this.zklee;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void qgyic(kjnug<Tuple<gtrza, bool>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, bool>>> handler = this.mnzsa;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void ocjeu(nlhqe<gtrza> e)
		{
			EventHandler<nlhqe<gtrza>> handler = this.moivp;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void ifwsk(kjnug<gtrza> e)
		{
			EventHandler<kjnug<gtrza>> handler = this.ldmvv;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void lqbid(kjnug<gtrza> e)
		{
			EventHandler<kjnug<gtrza>> handler = this.nrbnf;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void qjkei(nlhqe<Tuple<string, gtrza>> e)
		{
			EventHandler<nlhqe<Tuple<string, gtrza>>> handler = this.cueir;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void kgike(kjnug<Tuple<string, gtrza>> e)
		{
			EventHandler<kjnug<Tuple<string, gtrza>>> handler = this.esano;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void ieqag(kjnug<Tuple<gtrza, gtrza>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, gtrza>>> handler = this.jsykd;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void rekvo(nlhqe<gtrza> e)
		{
			EventHandler<nlhqe<gtrza>> handler = this.vhaql;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void detst(kjnug<Tuple<gtrza, zqrvi>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, zqrvi>>> handler = this.ouyhp;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void sbsek(kjnug<Tuple<gtrza, zqrvi>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, zqrvi>>> handler = this.oqhyk;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void ijxpe(nlhqe<Tuple<gtrza, gtrza>> e)
		{
			EventHandler<nlhqe<Tuple<gtrza, gtrza>>> handler = this.grfcy;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void ltnos(kjnug<Tuple<zqrvi, gtrza, gtrza>> e)
		{
			EventHandler<kjnug<Tuple<zqrvi, gtrza, gtrza>>> handler = this.yyiub;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void bcxyn(kjnug<Tuple<gtrza, gtrza>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, gtrza>>> handler = this.tlhsx;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void ydxsu(nlhqe<gtrza> e)
		{
			EventHandler<nlhqe<gtrza>> handler = this.woibw;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void jcjia(kjnug<gtrza> e)
		{
			EventHandler<kjnug<gtrza>> handler = this.zfylv;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void hkvas(kjnug<gtrza> e)
		{
			EventHandler<kjnug<gtrza>> handler = this.tdxcu;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void wlsfe(nlhqe<Tuple<gtrza, szjfs>> e)
		{
			EventHandler<nlhqe<Tuple<gtrza, szjfs>>> handler = this.qtuuc;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void vwzgt(kjnug<Tuple<gtrza, szjfs>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, szjfs>>> handler = this.ncszv;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void ulyjs(kjnug<gtrza> e)
		{
			EventHandler<kjnug<gtrza>> handler = this.rajfv;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void gucio(nlhqe<Tuple<gtrza, eayws>> e)
		{
			EventHandler<nlhqe<Tuple<gtrza, eayws>>> handler = this.cjivp;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void whlxf(kjnug<Tuple<gtrza, eayws>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, eayws>>> handler = this.kdkpx;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void jcdwh(kjnug<gtrza> e)
		{
			EventHandler<kjnug<gtrza>> handler = this.guuni;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void pxpob(nlhqe<Tuple<gtrza, nsokb>> e)
		{
			EventHandler<nlhqe<Tuple<gtrza, nsokb>>> handler = this.tcxps;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void fcxwb(kjnug<Tuple<gtrza, nsokb>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, nsokb>>> handler = this.kscso;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void womkf(kjnug<gtrza> e)
		{
			EventHandler<kjnug<gtrza>> handler = this.mhunt;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void edbxb(nlhqe<gtrza> e)
		{
			EventHandler<nlhqe<gtrza>> handler = this.lraqp;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void zrzuz(kjnug<Tuple<gtrza, long>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, long>>> handler = this.gvoux;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void nnngh(kjnug<Tuple<gtrza, long>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, long>>> handler = this.uqzmt;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void skkeq(nlhqe<gtrza> e)
		{
			EventHandler<nlhqe<gtrza>> handler = this.ejyub;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void xmeew(kjnug<Tuple<gtrza, xtcna, IEnumerable<gtrza>>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, xtcna, IEnumerable<gtrza>>>> handler = this.ebmcl;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void debbz(kjnug<Tuple<gtrza, xtcna, IEnumerable<gtrza>>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, xtcna, IEnumerable<gtrza>>>> handler = this.edniw;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void kpgxb(nlhqe<Tuple<gtrza, nuaeu>> e)
		{
			EventHandler<nlhqe<Tuple<gtrza, nuaeu>>> handler = this.coizh;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// ltazz runs only when at least one handler is attached; with no subscribers the content's
		/// zooio is not called.
		/// </summary>
		protected virtual void imgyj(kjnug<Tuple<gtrza, nuaeu, szjfs>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, nuaeu, szjfs>>> handler = this.iqbhy;
			if (handler != null)
			{
				handler(this, e);
				ltazz(e);
			}
		}

		/// <summary>
		/// A null Item3 ends the call; otherwise the content's zooio receives the tuple's node.
		/// </summary>
		private static void ltazz(kjnug<Tuple<gtrza, nuaeu, szjfs>> e)
		{
			szjfs content = e.jilew.Item3;
			if ((object)content == null)
			{
				return;
			}
			gtrza node = e.jilew.Item1;
			content.zooio(node);
		}

		protected virtual void wobql(kjnug<Tuple<gtrza, nuaeu, szjfs>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, nuaeu, szjfs>>> handler = this.kmwtg;
			if (handler != null)
			{
				handler(this, e);
				ltazz(e);
			}
		}

		protected virtual void qlsru(kjnug<Tuple<gtrza, eayws>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, eayws>>> handler = this.usxtu;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void skrug(kjnug<Tuple<gtrza, eayws>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, eayws>>> handler = this.xvzda;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void lkryh(nlhqe<Tuple<gtrza, gtrza>> e)
		{
			EventHandler<nlhqe<Tuple<gtrza, gtrza>>> handler = this.ehhpb;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void noapn(kjnug<Tuple<gtrza, gtrza>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, gtrza>>> handler = this.fwbue;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void rniqm(kjnug<Tuple<gtrza, gtrza>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, gtrza>>> handler = this.yvhot;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual object qqstw(gtrza node, string name)
		{
			// Default returns null for every node and name.
			return null;
		}

		protected virtual object owxou(gtrza node, string name, object value)
		{
			// Default ignores value and returns cmlus.
			return this.cmlus;
		}

		protected virtual void vyeyv(nlhqe<Tuple<gtrza, string>> e)
		{
			EventHandler<nlhqe<Tuple<gtrza, string>>> handler = this.kndzi;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void bpkit(kjnug<Tuple<gtrza, string, object>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, string, object>>> handler = this.rkcrr;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void annzi(kjnug<Tuple<gtrza, string, object>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, string, object>>> handler = this.szwzf;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void juxvp(nlhqe<Tuple<gtrza, string, object>> e)
		{
			EventHandler<nlhqe<Tuple<gtrza, string, object>>> handler = this.daokw;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void zagaf(kjnug<Tuple<gtrza, string, object>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, string, object>>> handler = this.uruif;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void kvrej(kjnug<Tuple<gtrza, string>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, string>>> handler = this.bjjgw;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// A false argument does nothing. A true one first runs zeqrg, so the listener is removed
		/// from onoyw before fimmu is disposed.
		/// </summary>
		protected virtual void qxuig(bool disposing)
		{
			if (!disposing)
			{
				return;
			}
			this.zeqrg();
			this.fimmu.Dispose();
		}

		protected virtual void uesrl(nlhqe<gtrza> e)
		{
			EventHandler<nlhqe<gtrza>> handler = this.fbxxe;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void uctmd(kjnug<Tuple<gtrza, nsokb>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, nsokb>>> handler = this.zooqy;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void kxcax(nlhqe<gtrza> e)
		{
			EventHandler<nlhqe<gtrza>> handler = this.batop;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void drbad(kjnug<Tuple<gtrza, nsokb>> e)
		{
			EventHandler<kjnug<Tuple<gtrza, nsokb>>> handler = this.cckso;
			if (handler != null)
			{
				handler(this, e);
			}
		}


		private IEnumerable<TNode> ksxiz<TNode>(IEnumerable<gtrza> nodes) where TNode : class, gtrza
		{
			// Cast is lazy, so a node that is not TNode throws InvalidCastException only when the
			// sequence is enumerated.
			return Enumerable.Cast<TNode>((System.Collections.IEnumerable)nodes);
		}

		private IEnumerable<TNode> znzri<TNode>(IEnumerable<gtrza> nodes) where TNode : class, gtrza
		{
			// ToList forces the cast now, so a node of the wrong type throws here rather than
			// later.
			return Enumerable.ToList<TNode>(Enumerable.Cast<TNode>((System.Collections.IEnumerable)nodes));
		}

		private bool jlomm(gtrza node)
		{
			// A node not handled here is checked by its own store through lgykk.zdlee; a handled
			// one uses rvqbl.
			if (!this.ikixb(node))
			{
				return ((lgykk)this.jgaxh(node)).zdlee(node);
			}
			return this.rvqbl(node);
		}

		private gtrza uwukr(zqrvi path)
		{
			// When qraog.tvvmo is set no lookup is done and null is returned.
			if (this.qraog.tvvmo)
			{
				return null;
			}
			return this.yklfw.ztagd(path);
		}

		private bool kdpqh(zqrvi path)
		{
			// The || short-circuits, so tafkt runs only when ratvs.dbdor is false.
			return this.ratvs.dbdor(path) || this.tafkt(path);
		}

		private bool vdtrp(zqrvi path, gtrza node)
		{
			// True only for a node handled here whose uwrif is null or whose uwrif path differs
			// from path. A node with uwrif.cejwv equal to path gives false.
			return this.ikixb(node) && (node.uwrif == null || path != node.uwrif.cejwv);
		}

		private bdywb jgaxh(gtrza node)
		{
			return this.onoyw.kygxg(node, node.jfhig);
		}

		private gtrza kyxje(zqrvi path)
		{
			// Walks the path's segments after the first, starting from the swdat root with
			// ivmoy(root, false) and stepping with ekskw. For segments [s0, a, b], s0 is skipped,
			// ekskw runs for a and then b, and vtwty turns the final ivmoy into the result.
			return Enumerable.Aggregate<string, jcuue.ivmoy, iqfaq>(Enumerable.Skip<string>((IEnumerable<string>)path, 1), new jcuue.ivmoy(this.swdat(), false), this.btbgx(), new System.Func<jcuue.ivmoy, iqfaq>(hmmfn.brzgk.vtwty));
		}

		private bool fosxw()
		{
			bool ret;
			// Registration is allowed when onoyw.exsei is false or juwdf.zzxvn is true; jdtjb and
			// zeqrg both depend on it.
			ret = !this.onoyw.exsei || this.juwdf.zzxvn;
			return ret;
		}

		private void zeqrg()
		{
			if (this.fosxw())
			{
				// Removes whatever is registered under qjljb.
				this.onoyw.ngnmu(this.qjljb);
			}
		}

		private void maexw()
		{
			jcuue.qcrvu state;
			state = new jcuue.qcrvu();
			state.xgbfx = this;

			// Until efxkb is set, the method queues itself on fimmu and returns, so setup runs
			// once the condition holds.
			if (!this.efxkb)
			{
				this.fimmu.zzdpv(new System.Action(this.maexw));
				return;
			}
			
			// hrrcx is set before any work, so a call that re-enters during setup returns at once.
			if (this.hrrcx)
			{
				return;
			}
			this.hrrcx = true;
			try
			{
				// The root is stored in the qcrvu state so baffp, run for each entry of lxgkc, can
				// reach it.
				state.faksg = this.swdat();
				this.cncgb(state.faksg, this.fagqk);
				this.lxgkc.ForEach(new System.Action<gtrza>(state.baffp));
				if (this.qraog.fuksq)
				{
					this.mldpw();
				}
			}
			catch (Exception ex)
			{
				// On failure the flag is cleared and the method requeued, so setup can be retried;
				// the cause is wrapped in hfhjf with okarb.
				this.hrrcx = false;
				this.fimmu.zzdpv(new System.Action(this.maexw));
				throw new hfhjf(this.okarb, ex);
			}
		}

		private bool ghufk(zqrvi path)
		{
			// Kinds 4, 2 and 8 are tried in that order and the search stops at the first match.
			return this.qnols(path, (xtcna)4) || this.qnols(path, (xtcna)2) || this.qnols(path, (xtcna)8);
		}

		private bool qnols(zqrvi path, xtcna depth)
		{
			// jfhig = this makes the query belong to this instance before zdlee checks it.
			xaofl query = new xaofl(path, depth){jfhig = this};
			return this.zdlee(query);
		}

		private bool ugsts(zqrvi path)
		{
			jcuue.kblze state;
			state = new jcuue.kblze();
			state.dnjzu = this;
			
			// Unlike kyxje, the segments come from splitting lkcxp with frtlv.yuhsy. ikxnd is kept
			// in the kblze state so zrktx can use it when producing the final bool.
			string[] segments = frtlv.yuhsy(path.lkcxp);
			
			state.axzls = path.ikxnd;
			iqfaq root = this.swdat();
			return Enumerable.Aggregate<string, jcuue.ivmoy, bool>(Enumerable.Skip<string>(segments, 1), new jcuue.ivmoy(root, false), this.btbgx(), new System.Func<jcuue.ivmoy, bool>(state.zrktx));
		}

		private System.Func<jcuue.ivmoy, string, jcuue.ivmoy> btbgx()
		{
			// Supplies the same ekskw step for both path walks; each call makes a new delegate.
			return new System.Func<jcuue.ivmoy, string, jcuue.ivmoy>(this.ekskw);
		}

		private void hvoss(System.Action action)
		{
			// jddiu.ewwzr chooses between fimmu.xszqe and fimmu.gginp with false.
			if (this.jddiu.ewwzr)
			{
				this.fimmu.xszqe(action);
				return;
			}
			this.fimmu.gginp(action, false);
		}

		private void lhayv(gtrza node, yhqik listener)
		{
			// A null listener, or a node that is not ovbrr, leaves the node unchanged.
			if ((object)listener == null)
			{
				return;
			}
			
			ovbrr notifiable = node as ovbrr;
			if ((object)notifiable != null)
			{
				notifiable.ulimj(listener);
			}
		}

		private bool lwaje(zqrvi path)
		{
			// Equality is whatever ygcuj's own Equals defines.
			return this.ygcuj.Equals(path);
		}

		private bool ieeos(string name, iqfaq parent, xtcna kind)
		{
			// Builds a throwaway node of the given kind and name under parent with default
			// options. It is tagged with the placeholder key in jkvyx so zdlee can test a node
			// that was never created.
			gtrza placeholder = this.mjrvl(kind, name, parent, new somcl());
			placeholder.jkvyx["___Rebex.Vfs___IsPlaceholderNode"] = true;
			return this.zdlee(placeholder);
		}

		/// <summary>
		/// Only throws on null; it has no other effect, like the other single-check guards here.
		/// </summary>
		private void zfven(gtrza node)
		{
			if ((object)node == null)
			{
				throw new ArgumentNullException("node");
			}
		}

		private void djsfw(gtrza node)
		{
			if ((object)node == null)
			{
				throw new ArgumentNullException("node");
			}
		}

		/// <summary>
		/// The listener is attached to the root node first and then registered with onoyw.
		/// </summary>
		private void cncgb(iqfaq root, yhqik listener)
		{
			this.lhayv(root, listener);
			this.blbuo(listener);
		}

		private void blbuo(yhqik listener)
		{
			if (listener == null)
			{
				return;
			}
			// reset is true, so any listener already under qjljb is removed before the new one is
			// added.
			this.jdtjb(listener, true);
		}

		private void jdtjb(yhqik listener, bool reset = false)
		{
			// When fosxw is false, nothing is registered and reset is ignored.
			if (!this.fosxw())
			{
				return;
			}
			if (reset)
			{
				this.zeqrg();
			}
			this.onoyw.qhfms(this.qjljb, listener);
		}

		private eayws ffmfb(gtrza node)
		{
			// A node not handled here gets its attributes from its own store's smshz.
			if (this.ikixb(node))
			{
				return this.fgead(node);
			}
			return this.jgaxh(node).smshz(node);
		}

		private eayws fgead(gtrza node)
		{
			// Nodes that pass lqbsn use vdcnt. Other nodes (links while qraog.tvvmo is off) read
			// the attribute key from dngxb; the ygybk cast in qfouk gives null for other types.
			if (this.lqbsn(node))
			{
				return this.vdcnt(node);
			}
			return qfouk(node).dngxb.mihxt<eayws>(node, "___Rebex.Vfs_Attributes___");
		}

		private static ygybk qfouk(gtrza node)
		{
			// as gives null instead of throwing when node is not ygybk.
			return node as ygybk;
		}

		private nsokb qhjyj(gtrza node)
		{
			// Same dispatch as ffmfb, but for nsokb values.
			if (this.ikixb(node))
			{
				return this.uqzyy(node);
			}
			return this.jgaxh(node).lmokx(node);
		}

		private nsokb uqzyy(gtrza node)
		{
			// Mirrors fgead: zukae for nodes that pass lqbsn, otherwise the date key read from
			// dngxb.
			if (this.lqbsn(node))
			{
				return this.zukae(node);
			}
			return qfouk(node).dngxb.mihxt<nsokb>(node, "___Rebex.Vfs____DateTimeInfo");
		}

		private void xpwgi(gtrza nodeToDelete)
		{
			if ((object)nodeToDelete == null)
			{
				throw new ArgumentNullException("nodeToDelete");
			}
			// After the null check, dztot rejects deleting the root.
			this.dztot(nodeToDelete);
		}

		private void ofdgq(gtrza node)
		{
			if ((object)node == null)
			{
				throw new ArgumentNullException("node");
			}
		}

		private IEnumerable<gtrza> cyfyh(gtrza node, xtcna mode)
		{
			// A node not handled here is listed by its own store with the same mode.
			if (!this.ikixb(node))
			{
				return this.jgaxh(node).ysaac<gtrza>(node, mode);
			}
			IEnumerable<gtrza> children;
			// A link lists the children of its target jqwcb, asked of the target's own store.
			if (node.xnnht)
			{
				rcrgm link = node as rcrgm;
				return link.jqwcb.jfhig.ysaac<gtrza>(link.jqwcb, mode);
			}
			// A node without fyzvm has no children; otherwise mcbwq's result is filtered by sanye
			// and then passed through ikfyg.
			children = !node.fyzvm ? Enumerable.Empty<gtrza>() : Enumerable.Where<gtrza>(this.mcbwq(node as iqfaq, mode), new System.Func<gtrza, bool>(this.sanye));
			children = this.ikfyg(children);
			// With mode 9, 9 & 8 == 8, so yklfw.ozurc entries are appended; with mode 4 they are
			// not, and never while qraog.tvvmo is set.
			if (!this.qraog.tvvmo && this.ydgrg(mode))
			{
				children = Enumerable.Concat<gtrza>(children, this.yklfw.ozurc(node));
			}
			return children;
		}

		private bool ydgrg(xtcna mode)
		{
			// Tests bit 8 only: mode 12 gives 8 and true, mode 7 gives 0 and false.
			return ((int)mode & 8) == 8;
		}

		private void hjudb(gtrza parentNode)
		{
			if ((object)parentNode == null)
			{
				throw new ArgumentNullException("parentNode");
			}
		}

		private bool lhdvg(zqrvi path)
		{
			return path.vissj == this.qjljb;
		}

		private long theoz(gtrza node)
		{
			// A node not handled here takes its length from its own store's gsfur.
			if (this.ikixb(node))
			{
				return this.pzfcp(node);
			}
			return this.jgaxh(node).gsfur(node);
		}

		private long pzfcp(gtrza node)
		{
			if (this.lqbsn(node))
			{
				return this.omgbc(node);
			}
			// For a link while qraog.tvvmo is off, qtnrg goes through dcifh, so the length is that
			// of content built from the link target's path, not the target's data.
			return this.qtnrg(node, nuaeu.zfrqs).tzskn().Length;
		}

		private void ctawb(gtrza node)
		{
			if ((object)node == null)
			{
				throw new ArgumentNullException("node");
			}
		}

		private void adzny(IEnumerable<zqrvi> nodePaths)
		{
			if (nodePaths == null)
			{
				throw new ArgumentNullException("nodePaths");
			}
		}

		/// <summary>
		/// A node not handled here has its content opened by its own jfhig.tqzsr.
		/// </summary>
		private szjfs qtnrg(gtrza node, nuaeu contentParameters)
		{
			if (this.ikixb(node))
			{
				return this.dcifh(node, contentParameters);
			}
			return node.jfhig.tqzsr(node, contentParameters);
		}

		private szjfs dcifh(gtrza node, nuaeu contentParameters)
		{
			if (this.lqbsn(node))
			{
				return this.hdhhq(node, contentParameters);
			}
			// Content for a link in this mode is made by szjfs.fldbq from frtlv.vzcjp of the
			// target's cejwv.
			return szjfs.fldbq(frtlv.vzcjp((node as rcrgm).jqwcb.cejwv));
		}

		/// <summary>
		/// Both arguments must be non-null; node is tested first.
		/// </summary>
		private void sjepp(gtrza node, nuaeu contentParameters)
		{
			if ((object)node == null)
			{
				throw new ArgumentNullException("node");
			}
			if (contentParameters == null)
			{
				throw new ArgumentNullException("contentParameters");
			}
		}

		private iqfaq mzumi()
		{
			return this.gudcl();
		}

		private void mldpw()
		{
			gtrza root = this.swdat();
			// Starts at the current root and hands xrrsa to wasik.
			root.wasik(new System.Func<gtrza, bool>(this.xrrsa));
		}

		private bool etqun(gtrza node)
		{
			// True when the node's owning store has qjljb equal to the detached marker string.
			return node.jfhig.qjljb == "!!DETACHED!!";
		}

		/// <summary>
		/// Only checks that both arguments are non-null, source first.
		/// </summary>
		private static void fwmwj(gtrza sourceNode, gtrza targetPath)
		{
			if ((object)sourceNode == null)
			{
				throw new ArgumentNullException("sourceNode");
			}
			if ((object)targetPath == null)
			{
				throw new ArgumentNullException("targetPath");
			}
		}

		/// <summary>
		/// Validates a move and returns the parent that will receive the node. A link parent is
		/// first resolved through zegwi, and the resolved parent must have fyzvm, else hfhjf with
		/// dnokz. Then the root cannot be moved; the moving node's path may not equal the new
		/// parent's path or targetPath (fysii); and targetPath may not satisfy mzyfb against the
		/// source path (tqnsn).
		/// </summary>
		private gtrza pikdb(gtrza nodeToMove, gtrza newParentNode, zqrvi targetPath)
		{
			if ((object)nodeToMove == null)
			{
				throw new ArgumentNullException("nodeToMove");
			}
			if ((object)newParentNode == null)
			{
				throw new ArgumentNullException("newParentNode");
			}
			gtrza targetParent = newParentNode;
			if (targetParent.xnnht)
			{
				targetParent = (newParentNode as rcrgm).zegwi();
			}
			this.byrnf(targetParent);
			this.dztot(nodeToMove);
			// The path check uses newParentNode.cejwv, the link's own path, not the resolved
			// target's.
			this.vbthp(nodeToMove.cejwv, newParentNode.cejwv);
			this.vbthp(nodeToMove.cejwv, targetPath);
			this.sxrls(nodeToMove.cejwv, targetPath);
			return targetParent;
		}

		private void sxrls(zqrvi sourcePath, zqrvi targetPath)
		{
			if (targetPath.mzyfb(sourcePath))
			{
				throw new hfhjf(this.tqnsn);
			}
		}

		private void vbthp(zqrvi sourcePath, zqrvi targetPath)
		{
			// Uses zqrvi's == operator on the two paths.
			if (sourcePath == targetPath)
			{
				throw new hfhjf(this.fysii);
			}
		}

		private void byrnf(gtrza node)
		{
			// Rejects a node without fyzvm with hfhjf and dnokz.
			if (!node.fyzvm)
			{
				throw new hfhjf(this.dnokz);
			}
		}

		private void zpbjr(gtrza node)
		{
			if ((object)node == null)
			{
				throw new ArgumentNullException("node");
			}
		}

		private gtrza vfujq(gtrza node, string newName)
		{
			// A node not handled here is renamed by its own jfhig.hzuzo.
			if (!this.ikixb(node))
			{
				return node.jfhig.hzuzo(node, newName);
			}
			// The old path is kept before renaming because piokz may return a node with a
			// different cejwv, and yklfw.sydjt needs both.
			zqrvi oldPath = node.cejwv;
			gtrza renamed = node;
			// A link while qraog.tvvmo is off is not renamed through piokz; the same node goes on
			// to sydjt.
			if (this.lqbsn(node))
			{
				renamed = this.piokz(node, newName);
			}
			// qjwpu runs only when piokz returned a different object.
			if (!object.ReferenceEquals(node, renamed))
			{
				this.qjwpu(new gtrza[] { renamed });
			}
			this.yklfw.sydjt(node, oldPath, renamed);
			return renamed;
		}

		private bool lqbsn(gtrza node)
		{
			// Works out to !xnnht || qraog.tvvmo: non-link nodes always pass, link nodes only when
			// tvvmo is set.
			return !node.xnnht || node.xnnht && this.qraog.tvvmo;
		}

		private void dfciv(gtrza node, string newName)
		{
			if ((object)node == null)
			{
				throw new ArgumentNullException("node");
			}
			// Null and empty names both throw; the one-string ArgumentException constructor treats
			// "newName" as the message.
			if (string.IsNullOrEmpty(newName))
			{
				throw new ArgumentException("newName");
			}
			this.dztot(node);
		}

		private void dztot(gtrza node)
		{
			// Throws hfhjf with xifil when the node is the root.
			if (this.zfijd(node))
			{
				throw new hfhjf(this.xifil);
			}
		}

		private bool zfijd(gtrza node)
		{
			// Calls swdat each time, so the test uses the root at that moment.
			return node.Equals((object)this.swdat());
		}

		private gtrza tidgm(gtrza node, eayws attributes)
		{
			// A node not handled here is updated through its own store's ehsht.
			if (this.ikixb(node))
			{
				return this.gkjog(node, attributes);
			}
			return this.jgaxh(node).ehsht(node, attributes);
		}

		private gtrza gkjog(gtrza node, eayws attributes)
		{
			// A link while qraog.tvvmo is off comes back unchanged and the attributes are not
			// applied.
			if (!this.lqbsn(node))
			{
				return node;
			}
			return this.rjdpm(node, attributes);
		}

		private void avimj(gtrza node)
		{
			if ((object)node == null)
			{
				throw new ArgumentNullException("node");
			}
		}

	}
}
