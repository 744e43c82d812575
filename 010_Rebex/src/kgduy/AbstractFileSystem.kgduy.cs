/*
 * Raises this class's events through protected virtual helpers, and holds private helpers that
 * resolve paths to nodes, test whether nodes exist, route actions through tjcic and run a one-time
 * setup. Each raiser copies its event field into a local before the null check, so a handler
 * removed between the check and the call cannot turn into a call on null. The two raisers that
 * report content also pass the event's node to that content through sjbah, but only when a handler
 * is attached. Path lookups fold the segments after the first over a gyvkq seeded with the root
 * from bequo, using zbomb as the step. bszev guards itself with ixkbs so that its setup runs once,
 * and hands itself back to tjcic.xtanv while dqlyq is false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace kgduy
{
	internal abstract partial class zftbv : szxyx, cvgfb, bcgul, azkei, System.IDisposable, eaqag, xhimu, fzbqd, System.IEquatable<zftbv>
		{
		#region Private Event Invoking Helper Methods

		/// <exclude/>
		protected virtual void wrcfh(ghgib<qmnxf<knssf, foclg, foclg>> args)
			{
			// The local copy makes the null check and the call use the same delegate. The raisers
			// below follow the same pattern.
			var handler = cyxoa;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void zkxjh(ghgib<goths<foclg, foclg>> args)
			{
			var handler = qolsg;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void gyfxj(gxxop<foclg> args)
			{
			var handler = sqktg;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void hquyw(ghgib<foclg> args)
			{
			var handler = fuhfe;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void fbzlm(ghgib<foclg> args)
			{
			var handler = nqdhm;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void indkv(gxxop<goths<foclg, Rebex.IO.FileSystem.NodeContent>> args)
			{
			var handler = hdgvg;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void ixgzn(ghgib<goths<foclg, Rebex.IO.FileSystem.NodeContent>> args)
			{
			var handler = koiii;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void qabrl(ghgib<foclg> args)
			{
			var handler = jzcpb;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void bsyrv(gxxop<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>> args)
			{
			var handler = bhbih;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void tqqyv(ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>> args)
			{
			var handler = zesma;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void wtmma(ghgib<foclg> args)
			{
			var handler = cjmet;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void vrrtz(gxxop<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>> args)
			{
			var handler = bcdpm;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void mhmnz(ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>> args)
			{
			var handler = mokdk;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void isfks(ghgib<foclg> args)
			{
			var handler = hmmod;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void gpcnu(gxxop<foclg> args)
			{
			var handler = rdiqt;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void ndiqs(ghgib<goths<foclg, long>> args)
			{
			var handler = jsibm;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void rwepz(ghgib<goths<foclg, long>> args)
			{
			var handler = hckfj;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void pltzr(gxxop<foclg> args)
			{
			var handler = kdeuf;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void yjisy(ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<foclg>>> args)
			{
			var handler = hlbvb;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void ufkrm(ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<foclg>>> args)
			{
			var handler = nrkgb;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void bkgfp(gxxop<goths<foclg, Rebex.IO.FileSystem.NodeContentParameters>> args)
			{
			var handler = beogt;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void gqzsm(ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>> args)
			{
			var handler = fvmkj;
			if (handler != null)
				{
				handler(this, args);
				// sjbah runs after the handlers, so it sees whatever content they stored in args.
				// With no handler attached it is skipped entirely.
				sjbah(args);
				}
			}

		private static void sjbah(ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>> args)
			{
			// The content comes from the event arguments after the handlers have run. If no
			// handler set it, it stays null and nothing else happens.
			var content = args.kggtr.zhkbf;
			if (content == null) return;
			var node = args.kggtr.szxcy;
			content.zkkqk(node);
			}

		/// <exclude/>
		protected virtual void pcxnk(ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>> args)
			{
			var handler = cwzrk;
			if (handler != null)
				{
				handler(this, args);
				sjbah(args);
				}
			}

		/// <exclude/>
		protected virtual void xygsu(ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>> args)
			{
			var handler = belyj;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void wgkoz(ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>> args)
			{
			var handler = sintv;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void hsqdq(gxxop<goths<foclg, foclg>> args)
			{
			var handler = xrsjg;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void gqzzs(ghgib<goths<foclg, foclg>> args)
			{
			var handler = matet;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void zmbmz(ghgib<goths<foclg, foclg>> args)
			{
			var handler = ubqvf;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual object piili(foclg node, string key)
			{
			// Base lookup for a keyed value on a node. It always yields null, so overrides supply
			// any real storage.
			return null;
			}

		/// <exclude/>
		protected virtual object shwhp(foclg node, string key, object value)
			{
			// The base setter ignores node, key and value and returns the qqqbf field.
			return qqqbf;
			}

		/// <exclude/>
		protected virtual void cenlt(gxxop<goths<foclg, string>> args)
			{
			var handler = wwlsm;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void afksf(ghgib<qmnxf<foclg, string, object>> args)
			{
			var handler = quvpu;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void zsxja(ghgib<qmnxf<foclg, string, object>> args)
			{
			var handler = dibkw;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void zcyul(gxxop<qmnxf<foclg, string, object>> args)
			{
			var handler = gsrec;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void kxute(ghgib<qmnxf<foclg, string, object>> args)
			{
			var handler = gouam;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void nyyfh(ghgib<goths<foclg, string>> args)
			{
			var handler = dluvd;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void zwjno(bool disposing)
			{
			// Only the explicit disposal path releases resources: nacnn runs first, and tjcic is
			// disposed last.
			if (disposing)
				{
				nacnn();
				tjcic.Dispose();
				}
			}

		/// <exclude/>
		protected virtual void ccogs(gxxop<foclg> args)
			{
			var handler = faalt;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void tbihz(ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>> args)
			{
			var handler = iucce;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void wkylj(gxxop<foclg> args)
			{
			var handler = tbgxu;
			if (handler != null) handler(this, args);
			}

		/// <exclude/>
		protected virtual void pjbwe(ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>> args)
			{
			var handler = zddbu;
			if (handler != null) handler(this, args);
			}
		#endregion

		private System.Collections.Generic.IEnumerable<TNode> ejugf<TNode>(System.Collections.Generic.IEnumerable<foclg> nodes) where TNode : class, foclg
			{
			// Cast is lazy, so an element that is not a TNode throws InvalidCastException only
			// when the result is enumerated.
			return nodes.Cast<TNode>();
			}

		private System.Collections.Generic.IEnumerable<TNode> bhekf<TNode>(System.Collections.Generic.IEnumerable<foclg> nodes) where TNode : class, foclg
			{
			// ToList forces the cast at once, so a bad element throws here. The caller gets a
			// fixed list rather than a live view of nodes.
			return ejugf<TNode>(nodes).ToList();
			}

		#region Node Internal Methods

		private bool djkvx(foclg node)
			{
			// When oxyqf(node) is false, the check is delegated to the cvgfb that pumij resolves
			// for the node, cast to eaqag. Otherwise guxfm answers directly.
			return !oxyqf(node) ? ((eaqag)pumij(node)).retty(node) : guxfm(node);
			}

		private foclg worcr(knssf path)
			{
			// While fotlj.hzdre is set, lookups return null without consulting ecwup.
			if (fotlj.hzdre) return null;
			return ecwup.mppuq(path);
			}

		private bool jpnth(knssf path)
			{
			// The || short-circuits, so vtpsw runs only when nyvky does not already match the
			// path.
			return nyvky.yhuhy(path) || vtpsw(path);
			}

		private bool danwr(knssf path, foclg node)
			{
			if (!oxyqf(node)) return false;
			// A node that passes oxyqf and has an rpzjo counts only when path differs from
			// rpzjo.gnymq. Without an rpzjo it always counts.
			if (node.rpzjo != null) return path != node.rpzjo.gnymq;
			return true;
			}
		#endregion
		#region AfIFileSystem Methods

		private cvgfb pumij(foclg node)
			{
			// Resolution uses both the node and the node's own etied, not this instance.
			return idjgd.jhlhv(node, node.etied);
			}

		private foclg shhbq(knssf path)
			{
			// The seed already holds the root from bequo, so the first segment is skipped. For a
			// path with segments a, b, c, zbomb is applied for b and then for c, and clsdb maps
			// the final gyvkq to the result.
			return path.Skip(1).Aggregate(new gyvkq(bequo(), false), ogqlf(), xcvru.qmaml.clsdb);
			}

		private bool mwxbw()
			{
			// Returns true when idjgd.udqtt is false, or when it is true and vwjni.syavq is set.
			return !idjgd.udqtt || vwjni.syavq;
			}

		private void nacnn()
			{
			// Handing tmvnh to idjgd.qxjtc is the only disposal step that depends on mwxbw.
			if (mwxbw())
				idjgd.qxjtc(tmvnh);
			}

		private void bszev()
			{
			var state = new zlxka();
			state.xbufg = this;
			// Until dqlyq is set, the method passes itself to tjcic.xtanv and does nothing else.
			if (!dqlyq)
				{
				tjcic.xtanv(bszev);
				return;
				}
			// The ixkbs flag makes repeat calls no-ops once setup has started.
			if (ixkbs) return;
			ixkbs = true;
			try
				{
				state.nfjtr = bequo();
				ucozi(state.nfjtr, elslc);
				hakvd.ForEach(state.wzuhu);
				if (fotlj.kcruy)
					zvhyb();
				}
			catch (System.Exception ex)
				{
				// The flag is cleared before bszev is handed back to tjcic, so a later run is not
				// stopped by the ixkbs guard.
				ixkbs = false;
				tjcic.xtanv(bszev);
				// The original exception is kept as the inner exception of a FileSystemException
				// built with the qhiul message.
				throw new Rebex.IO.FileSystem.FileSystemException(qhiul, ex);
				}
			}

		private bool pwbzb(knssf path)
			{
			// The types are checked in the order Content, File, Directory, and checking stops at
			// the first match.
			return (btitp(path, Rebex.IO.FileSystem.NodeType.Content) || btitp(path, Rebex.IO.FileSystem.NodeType.File)) || btitp(path, Rebex.IO.FileSystem.NodeType.Directory);
			}

		private bool btitp(knssf path, Rebex.IO.FileSystem.NodeType type)
			{
			// The probe is a new ucsgs whose etied is this instance, so retty tests the path
			// against this file system.
			return retty(new ucsgs(path, type){ etied = this });
			}

		private bool iwbme(knssf path)
			{
			var state = new glpkc();
			state.sjhxc = this;
			state.rufzm = path.rqajb;
			var root = bequo();

			// The same fold as shhbq, but the segments come from blfni.rvkvh applied to
			// path.iejwl. state.izbfi, which holds this instance and path.rqajb, turns the final
			// gyvkq into the bool.
			return blfni.rvkvh(path.iejwl).Skip(1).Aggregate(new gyvkq(root, false), ogqlf(), state.izbfi);
			}

		private System.Func<zftbv.gyvkq, string, zftbv.gyvkq> ogqlf()
			{
			// Wraps zbomb as the step delegate used by both path folds.
			return zbomb;
			}

		private void mrlwt(System.Action action)
			{
			// When epumv.qizjc is set, the action goes to tjcic.hypgk. Otherwise it goes to tzepn
			// with false.
			if (epumv.qizjc)
				tjcic.hypgk(action);
			else
				tjcic.tzepn(action, false);
			}

		private void cxzjq(foclg node, szxyx wrapper)
			{
			if (wrapper == null) return;
			// Nodes that are not hfwnn are left unchanged, and so are calls with a null wrapper.
			var target = node as hfwnn;
			if (target != null)
				target.wthbu(wrapper);
			}
		#endregion
		}
}
