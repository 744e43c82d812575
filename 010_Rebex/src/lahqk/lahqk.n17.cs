/*
 * Routes node operations (content writes, node creation, property reads and writes, path lookup,
 * copying) through gmwrh, using per-call state objects that capture the arguments and `this` and
 * supply the callbacks. Creation methods hand one state member to gmwrh.iqoxq. Content and
 * property methods build a multi-callback operation with gmwrh.pnytg and run it with fiqqp.
 * Delegate fields such as mgwhs, rdfpa, wkzml, xyyti, cxtxo and mjmqs are created from methods on
 * first use and then reused. Nodes for which dnhbb is true get paths built and resolved here;
 * other nodes are handed to zuhbf(node).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using Rebex.IO.FileSystem;

namespace lahqk
{
	/// <exclude />
	internal abstract partial class nxplq : phndy, bajiy,
		xwgdx, vbyoe, IDisposable, ozcoh, brhme, yxoge, IEquatable<nxplq>
	{
		/// <summary>
		/// Builds an operation whose initial value is the node and whose argument pairs the node
		/// with the content, then runs it in this instance's context and returns its node.
		/// </summary>
		virtual public bonih kprvf(bonih node, Rebex.IO.FileSystem.NodeContent content)
		{
			var state = new mrqeb();
			state.eegvq = node;
			state.kqrzl = content;
			state.rjhji = this;
			state.sidaq = state.eegvq;
			// Each delegate is created once and then reused, so every call passes the same
			// instance to pnytg.
			if (mgwhs == null)
				mgwhs = sqrsb;
			if (rdfpa == null)
				rdfpa = juwgc;
			if (wkzml == null)
				wkzml = kcpxn;
			var operation = gmwrh.pnytg<Tuple<bonih, NodeContent>, Tuple<bonih, NodeContent>, bonih, bonih>(
				state.sidaq,
				state.aerui,
				new ryngn<Tuple<bonih, NodeContent>>(Tuple.Create<bonih, NodeContent>(state.sidaq, state.kqrzl)),
				state.xstzj,
				mgwhs,
				rdfpa,
				wkzml,
				wtnpq,
				ymoup,
				zudov,
				state.nskal,
				null);
			var result = operation.fiqqp(this);
			return result;
		}

		/// <summary>
		/// The lookup in uvpxp runs inside the gvnrs.txaeh() scope, and that scope is released
		/// before kprvf writes the content.
		/// </summary>
		virtual public bonih athfp(conbk path, Rebex.IO.FileSystem.NodeContent content)
		{
			bonih result;
			{
				var node = uvpxp(path);
				result = kprvf(node, content);
			}
			return result;
		}

		/// <summary>
		/// The state object captures name, parent, properties and this; gmwrh.iqoxq runs
		/// state.iahfv in this instance's context and returns what it yields.
		/// </summary>
		virtual public nutkj uxkwg(string name, imjsq parent, mgrhi properties)
		{
			var state = new ysyfn();
			state.qucod = name;
			state.mctgv = parent;
			state.qxild = properties;
			state.hzvbz = this;
			var result = gmwrh.iqoxq<nutkj>(this, state.iahfv);
			return result;
		}

		virtual public rfavi eorpi(string name, imjsq parent, mgrhi properties)
		{
			var state = new qcarv();
			state.rbyfj = name;
			state.sofjs = parent;
			state.jcrre = properties;
			state.wbloc = this;
			var result = gmwrh.iqoxq<rfavi>(this, state.tlyiy);
			return result;
		}

		virtual public imjsq befmt(string name, imjsq parent, mgrhi properties)
		{
			var state = new tvaoh();
			state.vamdc = name;
			state.pjnml = parent;
			state.ldnxd = properties;
			state.lrvbc = this;
			var result = gmwrh.iqoxq<imjsq>(this, state.ixkdu);
			return result;
		}

		/// <summary>
		/// Because node is cast with `as`, a node that is not a bonih reaches the operation as
		/// null. The operation starts from boxed default(T), and its result is cast back to T.
		/// </summary>
		virtual public T dbgbt<T>(object node, string name)
		{
			var state = new svzrx<T>();
			state.eknas = name;
			state.aoffs = this;
			state.sccgc = node as bonih;
			var operation = gmwrh.pnytg<Tuple<bonih, string>, Tuple<bonih, string, object>, Tuple<bonih, string, object>, object>(
				(object)default(T),
				state.crztu,
				new ryngn<Tuple<bonih, string>>(Tuple.Create<bonih, string>(state.sccgc, state.eknas)),
				state.ruheq,
				ttzhl<T>,
				state.zqhtr,
				ddewn<T>,
				utdir,
				sixrp,
				ywvsg,
				state.afxdn,
				null);
			var result = (T)operation.fiqqp(this);
			return result;
		}

		/// <summary>
		/// Stores the value twice: xzepr keeps the typed value, and idqsl keeps it as object, which
		/// serves as both the initial value and the tuple element. The operation's result is
		/// discarded.
		/// </summary>
		virtual public void sdrhv<T>(object node, string name, T value)
		{
			var state = new ymgwt<T>();
			state.zvktm = name;
			state.xzepr = value;
			state.zupce = this;
			state.pcgbx = node as bonih;
			state.idqsl = state.xzepr;
			var operation = gmwrh.pnytg<Tuple<bonih, string, object>, Tuple<bonih, string, object>, Tuple<bonih, string>, object>(
				state.idqsl,
				state.tschk,
				new ryngn<Tuple<bonih, string, object>>(Tuple.Create<bonih, string, object>(state.pcgbx, state.zvktm, state.idqsl)),
				state.bshnd,
				state.ybtvl,
				state.fgkjk,
				state.aosqt,
				qqjou,
				svlfz,
				gdlmm,
				state.coclm,
				null);
			operation.fiqqp(this);
		}

		/// <summary>
		/// ykste(true) and finalizer suppression run only on the first call, and qadze makes every
		/// later call a no-op.
		/// </summary>
		public void Dispose()
		{
			if (!qadze)
			{
				ykste(true);
				GC.SuppressFinalize(this);
			}
			qadze = true;
		}

		/// <summary>
		/// Copies the paths into an array once, so zwdws and the index-based selector state.ezloi
		/// see the same sequence. The final ToArray evaluates everything before returning.
		/// </summary>
		virtual public IEnumerable<TNode> dbzmx<TNode>(IEnumerable<conbk> paths)
			where TNode : class, bonih
		{
			var state = new hvote<TNode>();
			state.mqvbo = paths.ToArray();
			var result = zwdws(state.mqvbo)
				.Select(new Func<bonih, int, TNode>(state.ezloi))
				.ToArray();
			return result;
		}

		/// <summary>
		/// A node of another type becomes null after the `as` cast, and sdcyp is still called with
		/// the path text and that null.
		/// </summary>
		virtual public TNode xnsgd<TNode>(conbk path)
			where TNode : class, bonih
		{
			TNode result;
			{
				var node = ltsyg(path) as TNode;
				sdcyp(path.ToString(), node);
				result = node;
			}
			return result;
		}

		/// <summary>
		/// A null item is ignored; otherwise state.wurxd is queued through tksyv.
		/// </summary>
		void brhme.grvbn(phndy item)
		{
			var state = new crpyc();
			state.gzpmt = item;
			state.cqsyl = this;
			if (state.gzpmt != null)
			{
				tksyv(state.wurxd);
			}
		}

		void yxoge.cfshq()
		{
			blide = true;
		}

		void yxoge.momay(bcddc value)
		{
			var state = new pijqb();
			state.irbjy = value;
			state.pyqjs = this;
			if (state.irbjy != null)
			{
				tksyv(state.geiyo);
			}
		}

		void yxoge.hikmf(bcddc value)
		{
			var state = new muuwo();
			state.hhgel = value;
			state.edmqk = this;
			if (state.hhgel != null)
			{
				tksyv(state.iyooi);
			}
		}

		/// <summary>
		/// Returns rvcmi as held, without going through tksyv.
		/// </summary>
		bcddc yxoge.zepbs()
		{
			var result = rvcmi;
			return result;
		}

		/// <summary>
		/// Throws on a null function before anything is queued.
		/// </summary>
		void yxoge.mzxxm(Func<bcddc, bcddc> transformFunc)
		{
			var state = new rpwbn();
			state.xdifu = transformFunc;
			state.iiwmz = this;
			if (state.xdifu == null)
			{
				throw new ArgumentNullException(nameof(transformFunc));
			}
			tksyv(state.fjzub);
		}

		iaeph yxoge.ipubz()
		{
			var result = duuga;
			return result;
		}

		override public string ToString()
		{
			// Uses the runtime type name, so subclasses report themselves, plus rbnay.
			var result = ctsyo.drbdd("Provider: {0} RootPath: {1}", new object[] { GetType().Name, rbnay });
			return result;
		}

		virtual public bonih hzwuh(NodeType type, string name, imjsq parent, mgrhi properties)
		{
			var state = new qszgc();
			state.dssoh = type;
			state.ismym = name;
			state.zrhiq = parent;
			state.acbpk = properties;
			state.hkbeo = this;
			var result = gmwrh.iqoxq<bonih>(this, state.loizd);
			return result;
		}

		/// <summary>
		/// Returns false for null or a non-nxplq object and true for the same reference. Every
		/// other case goes to the typed Equals overload.
		/// </summary>
		override public bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			var other = obj as nxplq;
			var result = !ReferenceEquals(other, null) && Equals(other);
			return result;
		}

		/// <summary>
		/// The hash comes only from ddfrp, so instances that compare equal need equal ddfrp values.
		/// </summary>
		override public int GetHashCode()
		{
			var result = ddfrp.GetHashCode();
			return result;
		}

		/// <summary>
		/// The static object.Equals checks nulls before calling the override, so two nulls compare
		/// equal and a single null compares unequal.
		/// </summary>
		public static bool operator ==(nxplq left, nxplq right)
		{
			var result = Equals(left, right);
			return result;
		}

		public static bool operator !=(nxplq left, nxplq right)
		{
			var result = !Equals(left, right);
			return result;
		}

		virtual protected gqita qlcgs()
		{
			// The flag is true when slvvz.euaxg differs from cmrpf.qwjtb.
			var result = new gqita(!(slvvz.euaxg == cmrpf.qwjtb));
			return result;
		}

		virtual protected gqita yktfb()
		{
			var result = qlcgs();
			return result;
		}

		/// <summary>
		/// When gfwjr finds the node, it is passed to zcfkn and returned. Otherwise xtgxf is called
		/// with the parent's ymzxe path extended by name. The parent must also be a bonih, or the
		/// cast throws.
		/// </summary>
		protected bonih lwuzc(string name, imjsq parent)
		{
			var node = gfwjr(name, parent);
			if (node != null)
				zcfkn(new[] { node });
			var path = ((bonih)parent).ymzxe.onxuo(name);
			var result = node ?? xtgxf(path);
			return result;
		}

		/// <summary>
		/// The target is read from properties only when the mqbls key is present; a value that is
		/// not a bonih becomes null.
		/// </summary>
		virtual protected nutkj qyznh(string name, imjsq parent, mgrhi properties)
		{
			var target = (bonih)null;
			if (properties.xydkb(mqbls))
			{
				var value = properties[mqbls] as bonih;
				target = value;
			}
			var result = new nbcvu(name, target, parent, null, null, null, null);
			return result;
		}

		virtual protected rfavi jgumf(string name, imjsq parent, mgrhi properties)
		{
			var result = new hlxun(name, parent, null, null, null, null);
			return result;
		}

		virtual protected imjsq bjlgs(string name, imjsq parent, mgrhi properties)
		{
			var result = new dprrz(name, parent, null, null, false, null, null);
			return result;
		}

		/// <summary>
		/// The scope from gvnrs.txaeh() is disposed even if ltsyg throws.
		/// </summary>
		virtual protected bonih uvpxp(conbk path)
		{
			using (gvnrs.txaeh())
			{
				return ltsyg(path);
			}
		}

		virtual protected conbk vozwz(bonih node)
		{
			var result = (dnhbb(node)) ? buildOwnPath(node) : zuhbf(node).bwmar(node);
			return result;
		}

		/// <summary>
		/// When cbfae is false, every node maps to rbnay. Otherwise the walk climbs tlnzs while
		/// rsrzr(current, root) holds and pushes each ftkgb. For example, c under b under the
		/// stopping root gives pushes c, b, then wcozw, and ToArray yields [wcozw, b, c]. If the
		/// walk runs out of parents instead, the path is passed through duuga.mudoj and its Item2
		/// is used.
		/// </summary>
		private conbk buildOwnPath(bonih node)
		{
			if (cbfae == false)
			{
				return rbnay;
			}
			var segments = new Stack<string>();
			var current = node;
			var root = suelm();
			while (current != null && rsrzr(current, root))
			{
				segments.Push(current.ftkgb);
				current = current.tlnzs;
			}
			segments.Push(wcozw);
			var parts = segments.ToArray();
			var path = xtsvv.eiuxy(parts);
			if (current == null)
			{
				return duuga.mudoj((conbk)path).Item2;
			}
			return (conbk)path;
		}

		virtual protected bonih czdxv(conbk path)
		{
			// A path equal to rbnay short-circuits to suelm() without walking segments.
			var result = path.Equals(rbnay) ? suelm() : resolveOwnNode(path);
			return result;
		}

		/// <summary>
		/// The tziua cache is consulted only when slvvz.yivig is false. The first segment of
		/// path.jvtgi is skipped because the walk already starts at suelm(). Each later segment
		/// must resolve to an imjsq, and uwndo is resolved under the last one. For example,
		/// segments [r, a, b] resolve a, then b, then the leaf. A failure at any step returns null,
		/// and zcfkn then never sees the partial chain.
		/// </summary>
		private bonih resolveOwnNode(conbk path)
		{
			if (!slvvz.yivig)
			{
				var cached = tziua.ydirn(path);
				if (cached != null)
				{
					return cached;
				}
			}
			var resolved = new List<bonih>();
			var current = suelm();
			var rootSkipped = false;
			foreach (var segment in xtsvv.riofj(path.jvtgi))
			{
				if (!rootSkipped)
				{
					rootSkipped = true;
					continue;
				}
				current = lwuzc(segment, current) as imjsq;
				if (current == null)
				{
					return null;
				}
				resolved.Add((bonih)current);
			}
			var leafName = path.uwndo;
			var leaf = lwuzc(leafName, current);
			if (leaf == null)
			{
				return null;
			}
			resolved.Add(leaf);
			zcfkn(resolved);
			return leaf;
		}

		/// <summary>
		/// Null is ignored, and only pombo items reach ntyyf.sjxey.
		/// </summary>
		protected void zcfkn(IEnumerable<bonih> nodes)
		{
			if (nodes != null)
			{
				if (xyyti == null)
					xyyti = sqfod;
				ntyyf.sjxey(nodes.OfType<pombo>(), xyyti);
			}
		}

		/// <summary>
		/// Null input gives null output rather than an empty sequence.
		/// </summary>
		protected IEnumerable<bonih> simkk(IEnumerable<bonih> nodes)
		{
			if (nodes == null)
			{
				return null;
			}
			if (cxtxo == null)
				cxtxo = onvuo;
			var result = ntyyf.ufwwe(nodes, cxtxo);
			return result;
		}

		virtual protected bonih jqpaq(bonih source, bonih target)
		{
			// For nodes where dnhbb is true, the handler is chosen from gfhip by the target's
			// fqedk.
			var result = dnhbb(source) ? gfhip[target.fqedk](source, target) : zuhbf(source).omyjn(source, target);
			return result;
		}

		/// <summary>
		/// Only pombo items are notified; others are silently filtered out.
		/// </summary>
		virtual protected void ozmmh(IEnumerable<bonih> toNotifyNodes)
		{
			if (toNotifyNodes == null)
			{
				throw new ArgumentNullException(nameof(toNotifyNodes));
			}
			{
				if (mjmqs == null)
					mjmqs = eewqw;
				ntyyf.sjxey(toNotifyNodes.OfType<pombo>(), mjmqs);
			}
		}

		virtual protected IEnumerable<bonih> phxkh(IEnumerable<conbk> paths)
		{
			// ToList forces every ltsyg lookup now rather than when the caller enumerates.
			return paths.Select(ltsyg).ToList();
		}

		/// <summary>
		/// When dnhbb(target) is false, the work goes to zuhbf(source).uzsjk and created is left
		/// unchanged. Otherwise a node of the source's fqedk and name is created under target (cast
		/// to imjsq) with properties from ezyfl. It then goes through nfoqv and pyeue, which may
		/// replace it, before the gfhip handler for the source's fqedk runs. Through the ref, the
		/// caller sees the final created node.
		/// </summary>
		virtual protected bonih bycnf(bonih source, bonih target, ref bonih created)
		{
			if (!dnhbb(target))
			{
				return zuhbf(source).uzsjk(source, target);
			}
			var properties = ezyfl(source);
			created = hzwuh(source.fqedk, source.ftkgb, target as imjsq, properties);
			nfoqv(created);
			created = pyeue(created);
			var result = gfhip[source.fqedk](source, created);
			return result;
		}

		/// <summary>
		/// Content is copied only when xgpza(source) holds; source is returned either way.
		/// </summary>
		virtual protected bonih kdxrg(bonih source, bonih target)
		{
			var result = xgpza(source) ? zeatz(source, target) : source;
			return result;
		}

		virtual protected bonih zeatz(bonih source, bonih target)
		{
			// The streams are nested so the output stream closes before the content handle, and
			// the input closes last.
			using (var input = source.zzzoq.vtiga(source, NodeContentParameters.ReadAccess).GetStream())
			{
				using (var content = target.gvovc(NodeContentParameters.WriteAccess))
				{
					using (var output = content.GetStream())
					{
						input.CopyTo(output);
					}
				}
			}
			return source;
		}

		virtual protected bonih ljemg(bonih source, bonih target)
		{
			// Each child yielded by zawnc is copied into target through uzsjk.
			foreach (var child in source.zzzoq.zawnc<bonih>(source, unchecked((NodeType)(-1))))
			{
				uzsjk(child, target);
			}
			return source;
		}

		virtual protected mgrhi ezyfl(bonih node)
		{
			var result = new mgrhi();
			// The mqbls entry is always set: to fcarf for tmefs nodes, which must then be nutkj,
			// and to null otherwise.
			var target = node.tmefs ? (node as nutkj).fcarf : null;
			result.oewyo(mqbls, target);
			return result;
		}

		virtual protected bonih dmrqf(bonih source, bonih target)
		{
			// The target passes through pyeue before the scgsh handler for the source's fqedk
			// runs.
			target = pyeue(target);
			var result = scgsh[source.fqedk](source, target);
			return result;
		}

		virtual protected bonih sevdl(bonih source, bonih target)
		{
			var result = vokpp(source, target);
			return result;
		}

		virtual protected bonih tfyfz(bonih source, bonih target)
		{
			var result = vokpp(source, target);
			return result;
		}

		virtual protected bonih gtyur(bonih source, bonih target)
		{
			var result = vokpp(source, target);
			return result;
		}

		virtual protected void kytmv(ryngn<object> args)
		{
			// The handler is copied to a local first, so an unsubscribe between the null check and
			// the call cannot make the call fail.
			var handler = nrafh;
			if (handler != null)
				handler(this, args);
		}

		virtual protected void gckec(yvxrd<imjsq> args)
		{
			var handler = zdevi;
			if (handler != null)
				handler(this, args);
		}

		virtual protected void cawcb(yvxrd<imjsq> args)
		{
			var handler = bnotr;
			if (handler != null)
				handler(this, args);
		}

		virtual protected void ylgln(ryngn<IEnumerable<conbk>> args)
		{
			var handler = nonrm;
			if (handler != null)
				handler(this, args);
		}

		virtual protected void uixhf(yvxrd<Tuple<IEnumerable<conbk>, IEnumerable<bonih>>> args)
		{
			var handler = dzoan;
			if (handler != null)
				handler(this, args);
		}

		virtual protected void gkynz(yvxrd<Tuple<IEnumerable<conbk>, IEnumerable<bonih>>> args)
		{
			var handler = rnhlj;
			if (handler != null)
				handler(this, args);
		}

		virtual protected void laeoa(ryngn<conbk> args)
		{
			var handler = vyqqq;
			if (handler != null)
				handler(this, args);
		}

		virtual protected void etevz(yvxrd<Tuple<conbk, bonih>> args)
		{
			var handler = fnsmn;
			if (handler != null)
				handler(this, args);
		}
	}
}
