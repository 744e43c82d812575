/*
 * Exposes two events with lock-free subscription, a lazily created property and a set of virtual
 * operations on nodes (xtecu) and paths (figwy). Most node operations fill a state object with
 * this instance and the arguments, then pass that state, several of its members as delegates, and
 * a starting value to dxkci.mpnpf, finishing the result with roubx(this). Most path overloads turn
 * the path into a node with rptnv and call the matching node overload. Others first reject bhszc
 * paths, follow a ruryv redirect, or forward the call to the object dezqv.exjvl returns when hjpij
 * is false.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace grcdc {



	internal abstract partial class yjzjo : ntajn, ecrjh, vwbjm, xiirb, System.IDisposable, rsesy, qmodx, hchbx, System.IEquatable<yjzjo> {



		public event System.EventHandler<wrhvi<System.Tuple<xtecu, itrlf, crhyx>>> yndnm {
			add {
				// Adds without a lock: combine into a new delegate, then publish it only if hfcaf
				// still holds the snapshot c. If another thread changed hfcaf meanwhile,
				// CompareExchange returns that newer value, the loop retries from it, and neither
				// subscription is lost.
				System.EventHandler<wrhvi<System.Tuple<xtecu, itrlf, crhyx>>> c, a = hfcaf;
				do {
					c = a;
					var d = (System.EventHandler<wrhvi<System.Tuple<xtecu, itrlf, crhyx>>>)System.Delegate.Combine(c, value);
					a = System.Threading.Interlocked.CompareExchange(ref hfcaf, d, c);
				} while (!ReferenceEquals(a, c));
			}
			remove {
				System.EventHandler<wrhvi<System.Tuple<xtecu, itrlf, crhyx>>> c, a = hfcaf;
				do {
					c = a;
					// Delegate.Remove returns c unchanged when value is not subscribed, so the
					// exchange then succeeds and the loop ends without error.
					var d = (System.EventHandler<wrhvi<System.Tuple<xtecu, itrlf, crhyx>>>)System.Delegate.Remove(c, value);
					a = System.Threading.Interlocked.CompareExchange(ref hfcaf, d, c);
				} while (!ReferenceEquals(a, c));
			}
		}



		public event System.EventHandler<wrhvi<System.Tuple<xtecu, itrlf, crhyx>>> gairk {
			add {
				// Same compare-exchange pattern as yndnm, backed by pyyum instead of hfcaf.
				System.EventHandler<wrhvi<System.Tuple<xtecu, itrlf, crhyx>>> c, a = pyyum;
				do {
					c = a;
					var d = (System.EventHandler<wrhvi<System.Tuple<xtecu, itrlf, crhyx>>>)System.Delegate.Combine(c, value);
					a = System.Threading.Interlocked.CompareExchange(ref pyyum, d, c);
				} while (!ReferenceEquals(a, c));
			}
			remove {
				System.EventHandler<wrhvi<System.Tuple<xtecu, itrlf, crhyx>>> c, a = pyyum;
				do {
					c = a;
					var d = (System.EventHandler<wrhvi<System.Tuple<xtecu, itrlf, crhyx>>>)System.Delegate.Remove(c, value);
					a = System.Threading.Interlocked.CompareExchange(ref pyyum, d, c);
				} while (!ReferenceEquals(a, c));
			}
		}



		public qjqcg qbeya {
			get {
				// Created by potcw on the first read and cached in mpgbu. A null result is not
				// cached, so the next read calls potcw again.
				return mpgbu ?? (mpgbu = potcw());
			}
		}



		public object mikfn {
			get { return faomd; }
			set { faomd = value; }
		}



		/// <summary>
		/// <para lang="cs">
		/// <inheritdoc cref="P:grcdc.qmodx.bilqk" />
		/// </para>
		/// <para lang="en">
		/// <inheritdoc cref="P:grcdc.qmodx.bilqk" />
		/// </para>
		/// </summary>
		public string bilqk {
			get { return gtwof; }
			private set { gtwof = value; }
		}



		/// <summary>
		/// <inheritdoc cref="M:grcdc.rsesy.xyofy(grcdc.xtecu,grcdc.xtecu)" />
		/// </summary>
		public virtual xtecu xyofy(xtecu p0, xtecu p1) {
			// The state object carries this instance and the arguments, because its own members
			// (qiwsr, woszv, upaet) are handed to mpnpf as delegates and read them from there.
			var state = new xxbwo();
			state.frzqz = this;
			state.ngwro = p0;
			state.xbpvk = p1;
			state.cusmr = null;
			// Derived from p1 alone. It fills the first mpnpf slot, where the other operations put
			// a fixed starting value such as false, null or long.MinValue.
			state.fcsud = jrrff.nhoaz(state.xbpvk);
			// Only p1 is wrapped in mcgws here; p0 reaches the delegates solely through
			// state.ngwro.
			return dxkci.mpnpf<xtecu, xtecu, xtecu, xtecu>(state.fcsud,
					state.qiwsr, new mcgws<xtecu>(state.xbpvk),
					xjgcv.ulwvn.iynxj, xjgcv.ulwvn.ngogc,
					xjgcv.ulwvn.yjvdt, xjgcv.ulwvn.jxlhx,
					gxgfm, fxlat, weurp,
					state.woszv, state.upaet).roubx(this);
		}

		/// <summary>
		/// <inheritdoc cref="M:grcdc.rsesy.mretg(grcdc.figwy,grcdc.xtecu)" />
		/// </summary>
		public virtual xtecu mretg(figwy p0, xtecu p1) {
			var state = new stpll();
			state.iajgk = this;
			state.jstsx = p0;
			// Paths flagged bhszc are rejected before any redirect or ownership check.
			if (state.jstsx.bhszc) { throw new System.ArgumentException(global::k.z(3761)); }
			var redirect = bjobc.ruryv(state.jstsx);
			// Redirects are followed by recursion, so a chain of redirects is resolved one step
			// per call until Item1 is false.
			if (redirect.Item1) { return mretg(redirect.Item2, p1); }
			// When hjpij rejects the path, the whole call, p1 included, goes to the object
			// dezqv.exjvl picks for that path.
			if (!hjpij(state.jstsx)) { return dezqv.exjvl(state.jstsx).mretg(state.jstsx, p1); }
			// Redirects and ownership are settled before this check, so dqymc always sees the
			// final path.
			if (dqymc(state.jstsx, p1)) { throw new fzvds(global::k.z(3718)); }
			state.gmkll = null;
			// Both scopes are disposed in reverse order even if iobqt throws, so the delegate runs
			// entirely inside them.
			using (wptlx.llfhx()) {
				using (wptlx.qyiwz()) {
					dxkci.iobqt<xtecu>(this, state.qwyvl);
				}
			}
			// Whatever state.qwyvl left in state.gmkll becomes the first argument of xyofy. If it
			// stays null, xyofy receives null.
			return xyofy(state.gmkll, p1);
		}

		/// <summary>
		/// <inheritdoc cref="M:grcdc.rsesy.wzovf(grcdc.figwy)" />
		/// </summary>
		public virtual xtecu wzovf(figwy p0) { var node = rptnv(p0); return exwmd(node); }

		/// <summary>
		/// <inheritdoc cref="M:grcdc.hchbx.exwmd(grcdc.xtecu)" />
		/// </summary>
		public virtual xtecu exwmd(xtecu p0) {
			var state = new ruyzt();
			state.lblpf = this;
			state.heqbc = p0;
			// The node is both the starting value and the wrapped argument. Unlike the other
			// operations, the tenth delegate is the instance member lcnyr rather than a state
			// member.
			return dxkci.mpnpf<xtecu, xtecu, xtecu, xtecu>(state.heqbc,
					state.rakji, new mcgws<xtecu>(state.heqbc),
					xjgcv.ulwvn.jhsqn, xjgcv.ulwvn.vzjwn,
					xjgcv.ulwvn.wrldc, xjgcv.ulwvn.rzerz,
					rlnqy, nadps, ddzrx,
					lcnyr, state.cjymi).roubx(this);
		}

		/// <summary>
		/// <inheritdoc cref="M:grcdc.rsesy.ztxuw(grcdc.xtecu)" />
		/// </summary>
		public virtual bool ztxuw(xtecu p0) {
			var state = new whdgb();
			state.vxvak = this;
			state.shifu = p0;
			return dxkci.mpnpf<xtecu, Tuple<xtecu, bool>, Tuple<xtecu, bool>, bool>(false,
					state.nxbsh, new mcgws<xtecu>(state.shifu),
					state.eyhaf, xjgcv.ulwvn.kayoo,
					state.ajzbt, xjgcv.ulwvn.eburv,
					cafkq, mcpth, hhqay,
					state.zosmj, null).roubx(this);
		}

		/// <summary>
		/// <inheritdoc cref="M:grcdc.rsesy.fqrhg(grcdc.figwy)" />
		/// </summary>
		public virtual bool fqrhg(figwy p0) {
			// Uses the same message key as xtlog, but throws ArgumentException rather than
			// ArgumentNullException.
			if (p0.bhszc) { throw new System.ArgumentException(global::k.z(3825)); }
			// Item2 is used whether or not Item1 reports a redirect, and the lookup uses tztck
			// instead of the bjobc used by mretg.
			figwy target = tztck.ruryv(p0).Item2;
			if (!hjpij(target)) { return ((rsesy)dezqv.exjvl(target)).fqrhg(target); }
			// The fallback gets the original p0, not the redirected target.
			if (!twppo(target)) { return bvaqr(p0); }
			return ztxuw(rptnv(target));
		}

		/// <summary>
		/// <inheritdoc cref="M:grcdc.hchbx.dmwlp``1(grcdc.figwy,grcdc.zxeln)" />
		/// </summary>
		public virtual System.Collections.Generic.IEnumerable<TNode> dmwlp<TNode>(figwy p0, zxeln p1 = (zxeln)(-1)) where TNode : class, xtecu {
			// The path is resolved once, and p1 (default (zxeln)(-1)) is passed on unchanged.
			var node = rptnv(p0);
			return ypgba<TNode>(node, p1);
		}



		public virtual System.Collections.Generic.IEnumerable<TNode> ypgba<TNode>(xtecu p0, zxeln p1 = (zxeln)(-1)) where TNode : class, xtecu {
			var state = new qipff<TNode>();
			state.rdxmu = this;
			state.fcgkm = p0;
			state.wdhze = p1;
			// A null result from mpnpf becomes an empty list, so nodes is never null for the steps
			// below.
			IEnumerable<xtecu> nodes = dxkci.mpnpf<xtecu, Tuple<xtecu, zxeln, IEnumerable<xtecu>>, Tuple<xtecu, zxeln, IEnumerable<xtecu>>, IEnumerable<xtecu>>(null,
					state.yznlg, new mcgws<xtecu>(state.fcgkm),
					state.rhnyc, gpvbk<TNode>.qeusu.zajlu,
					state.kmrpg, gpvbk<TNode>.qeusu.zozyz,
					vfukb, jxafr, iwrdn,
					state.ykpbc, null).roubx(this) ?? new List<xtecu>();
			// The global flag wbwlq.btzrz decides whether ozdey or oiyhk turns the nodes into
			// TNode results.
			if (!wbwlq.btzrz) { return ozdey<TNode>(nodes); }
			return oiyhk<TNode>(nodes);
		}



		/// <summary>
		/// <inheritdoc cref="M:grcdc.rsesy.xtlog(grcdc.figwy)" />
		/// </summary>
		public virtual xtecu xtlog(figwy p0) {
			var state = new uwoiv();
			state.zumbc = p0;
			state.lltqq = this;
			if (state.zumbc.bhszc) { throw new System.ArgumentNullException(global::k.z(3825)); }
			// Here ownership is checked before the redirect, the reverse of mretg's order. A
			// foreign path is forwarded without being redirected locally.
			if (!hjpij(state.zumbc)) { return ((rsesy)dezqv.exjvl(state.zumbc)).xtlog(state.zumbc); }
			var redirect = tztck.ruryv(state.zumbc);
			if (redirect.Item1) { return xtlog(redirect.Item2); }
			state.bkdpb = null;
			// The path itself, not a node, is wrapped, so no rptnv lookup happens in this method.
			return dxkci.mpnpf<figwy, Tuple<figwy, xtecu>, Tuple<figwy, xtecu>, xtecu>(state.bkdpb,
					xjgcv.ulwvn.vldnh, new mcgws<figwy>(state.zumbc),
					state.vmxdk, xjgcv.ulwvn.vbttg,
					state.qqcjy, xjgcv.ulwvn.fvelc,
					iccvy, vtosb, aghpz,
					state.xwwqq, null).roubx(this);
		}



		public virtual long hzstr(xtecu p0) {
			var state = new mqxfr();
			state.dwadc = this;
			state.xirbh = p0;
			// long.MinValue is the starting value, distinct from any size of zero or more.
			return dxkci.mpnpf<xtecu, Tuple<xtecu, long>, Tuple<xtecu, long>, long>(long.MinValue,
					state.krjih, new mcgws<xtecu>(state.xirbh),
					state.ivuud, xjgcv.ulwvn.nxvji,
					state.letyi, xjgcv.ulwvn.rpnsz,
					tejne, kaxtt, pvrej,
					state.frpqo, null).roubx(this);
		}



		public virtual long csmgu(figwy p0) { var node = rptnv(p0); return hzstr(node); }



		public virtual jpzxs eiquc(xtecu p0) {
			var state = new ukvni();
			state.ktfyh = this;
			state.zzhyt = p0;
			// The starting attribute set is FileAttributes.Normal.
			state.yxmhs = new jpzxs(FileAttributes.Normal);
			return dxkci.mpnpf<xtecu, Tuple<xtecu, jpzxs>, Tuple<xtecu, jpzxs>, jpzxs>(state.yxmhs,
					state.owsfc, new mcgws<xtecu>(state.zzhyt),
					state.yttif, xjgcv.ulwvn.hleji,
					state.yhrvr, xjgcv.ulwvn.urqqs,
					shjay, ogxnp, pghnl,
					state.ynbpq, null).roubx(this);
		}



		public virtual jpzxs faqsu(figwy p0) { var node = rptnv(p0); return eiquc(node); }



		public virtual mcied vyxpf(xtecu p0) {
			var state = new adhbk();
			state.tglif = this;
			state.zculu = p0;
			state.toicu = null;
			return dxkci.mpnpf<xtecu, Tuple<xtecu, mcied>, Tuple<xtecu, mcied>, mcied>(state.toicu,
					state.ffnqq, new mcgws<xtecu>(state.zculu),
					state.srhpe, xjgcv.ulwvn.ftuii,
					state.xhoxp, xjgcv.ulwvn.zncan,
					xsyyn, jgcsu, ajqjn,
					state.cupwf, null).roubx(this);
		}



		public virtual mcied sfwrz(figwy p0) { var node = rptnv(p0); return vyxpf(node); }



		public virtual System.Collections.Generic.IEnumerable<xtecu> eskhy(System.Collections.Generic.IEnumerable<figwy> p0) {
			var state = new baepc();
			state.atwhg = this;
			state.azrnr = p0;
			state.gsnkm = null;
			// The whole sequence of paths is wrapped as one argument rather than one call per
			// path.
			return dxkci.mpnpf<IEnumerable<figwy>, Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>, Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>, IEnumerable<xtecu>>(state.gsnkm,
					state.pxori, new mcgws<IEnumerable<figwy>>(state.azrnr),
					state.kievn, xjgcv.ulwvn.levyq,
					state.luhid, xjgcv.ulwvn.pfowo,
					vours, cpcgi, bacxu,
					state.njcdf, null).roubx(this);
		}



		/// <summary>
		/// <inheritdoc cref="M:grcdc.rsesy.rgdwe(grcdc.xtecu,grcdc.itrlf)" />
		/// </summary>
		public virtual crhyx rgdwe(xtecu p0, itrlf p1) {
			var state = new koeyz();
			state.ewoex = this;
			state.oqdml = p0;
			state.iueds = p1;
			state.wkmrr = null;
			// Node and p1 are packed into one tuple for mcgws. The working tuple type Tuple<xtecu,
			// itrlf, crhyx> matches the payload type of both events.
			return dxkci.mpnpf<Tuple<xtecu, itrlf>, Tuple<xtecu, itrlf, crhyx>, Tuple<xtecu, itrlf, crhyx>, crhyx>(state.wkmrr,
					state.avbyo, new mcgws<Tuple<xtecu, itrlf>>(System.Tuple.Create<xtecu, itrlf>(state.oqdml, state.iueds)),
					state.tqfwg, xjgcv.ulwvn.fialk,
					state.amgps, xjgcv.ulwvn.cxuvi,
					zxlra, ylvlx, vmsoz,
					state.qvuee, null).roubx(this);
		}



		/// <summary>
		/// <inheritdoc cref="M:grcdc.wtcfs.rgmbr(grcdc.figwy,grcdc.itrlf)" />
		/// </summary>
		public virtual crhyx rgmbr(figwy p0, itrlf p1) {
			// Resolves the path with rptnv, then leaves all work to rgdwe.
			xtecu node = rptnv(p0);
			return rgdwe(node, p1);
		}
	}
}
