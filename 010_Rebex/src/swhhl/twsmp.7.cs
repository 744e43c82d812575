/*
 * Nested helpers of twsmp that run its node operations through one shared notification pipeline.
 * jdrfj checks the owner and enters two scopes. It then runs, either directly or through a
 * callback handed to twsmp.wqgkg.fwwbv, a prepare step, a cancelable starting event, a before
 * event that may replace the result, the work itself, and an after event whose payload yields the
 * returned value. The small sealed classes capture an owner and a node, sometimes with attributes,
 * times, a path or a node type, and expose methods with the shapes of jdrfj's delegates. gvotv
 * holds shared static delegate fields and stateless methods that wrap values into nnlvb or read
 * them back out.
 */
namespace swhhl {
internal abstract partial class twsmp : lynia, jqsat, fbpdf, ybjns, System.IDisposable, srpsr, phfgd, qcjop, System.IEquatable<twsmp> {
	/// <summary>
	/// T0 is the starting payload type, T1 and T2 the before and after payload types, and T3 the
	/// operation's result type, as the constructor's delegate parameters show.
	/// </summary>
	public class jdrfj<T0, T1, T2, T3> {
		private mrdfz<bool> wrapCondition;

		private T3 initialValue;

		private gjscr prepareAction;

		private zfupr<T0> startingArgs;

		private kgbsq<T0, nnlvb<T1>> createBeforeArgs;

		private kgbsq<nnlvb<T1>, T3> resultFromBefore;

		private kgbsq<T3, nnlvb<T2>> createAfterArgs;

		private kgbsq<nnlvb<T2>, T3> resultFromAfter;

		private System.Action<zfupr<T0>> raiseStarting;

		private System.Action<nnlvb<T1>> raiseBefore;

		private System.Action<nnlvb<T2>> raiseAfter;

		private kgbsq<T3, T3> executeAction;

		public jdrfj(T3 initial, gjscr prepare, zfupr<T0> starting, kgbsq<T0, nnlvb<T1>> toBefore, kgbsq<nnlvb<T1>, T3> fromBefore, kgbsq<T3, nnlvb<T2>> toAfter, kgbsq<nnlvb<T2>, T3> fromAfter, System.Action<zfupr<T0>> onStarting, System.Action<nnlvb<T1>> onBefore, System.Action<nnlvb<T2>> onAfter, kgbsq<T3, T3> execute, mrdfz<bool> wrap = null) {
			bymqd = initial;
			lcvlb = prepare;
			bwotg = starting;
			opuyn = toBefore;
			uvrnb = fromBefore;
			sscvr = toAfter;
			bvete = fromAfter;
			qywpl = onStarting;
			bzmgv = onBefore;
			vxtnl = onAfter;
			urvcb = execute;
			// When wrap is null, a delegate that returns false is built on first need and cached
			// in Defaults.neverWrap, so later instances reuse it and sieah is never null; with it,
			// RunLocked always calls Perform directly.
			sieah = wrap ?? twsmp.jdrfj<T0, T1, T2, T3>.Defaults.neverWrap ?? (twsmp.jdrfj<T0, T1, T2, T3>.Defaults.neverWrap = new mrdfz<bool>(twsmp.jdrfj<T0, T1, T2, T3>.Defaults.Instance.ReturnFalse));
		}

		/// <summary>
		/// When this returns true, RunLocked hands Perform to twsmp.wqgkg.fwwbv as a callback
		/// instead of calling it itself.
		/// </summary>
		public mrdfz<bool> sieah {
			get {
				return wrapCondition;
			}
			private set {
				wrapCondition = value;
			}
		}

		/// <summary>
		/// Seed value: Perform passes it to urvcb unless the before handler takes over.
		/// </summary>
		public T3 bymqd {
			get {
				return initialValue;
			}
			private set {
				initialValue = value;
			}
		}

		/// <summary>
		/// This is the only property with a public setter, so the prepare step can be swapped after
		/// construction; RunLocked invokes it on every run, before the wrap check.
		/// </summary>
		public gjscr lcvlb {
			get {
				return prepareAction;
			}
			set {
				prepareAction = value;
			}
		}

		/// <summary>
		/// A single event-args object stored at construction and reused for every run; Perform
		/// reads its Canceled flag and passes its Value to opuyn.
		/// </summary>
		public zfupr<T0> bwotg {
			get {
				return startingArgs;
			}
			private set {
				startingArgs = value;
			}
		}

		/// <summary>
		/// Turns the starting value into the before payload; Perform calls it even when
		/// notifications are off.
		/// </summary>
		public kgbsq<T0, nnlvb<T1>> opuyn {
			get {
				return createBeforeArgs;
			}
			private set {
				createBeforeArgs = value;
			}
		}

		/// <summary>
		/// Used only when the before payload reports IsChanged, to read the substitute result out
		/// of that payload.
		/// </summary>
		public kgbsq<nnlvb<T1>, T3> uvrnb {
			get {
				return resultFromBefore;
			}
			private set {
				resultFromBefore = value;
			}
		}

		/// <summary>
		/// Wraps the computed result into the after payload on both the changed and unchanged
		/// paths.
		/// </summary>
		public kgbsq<T3, nnlvb<T2>> sscvr {
			get {
				return createAfterArgs;
			}
			private set {
				createAfterArgs = value;
			}
		}

		/// <summary>
		/// Reads the final return value out of the after payload after vxtnl has seen it, so the
		/// value comes from the payload and not from the local result.
		/// </summary>
		public kgbsq<nnlvb<T2>, T3> bvete {
			get {
				return resultFromAfter;
			}
			private set {
				resultFromAfter = value;
			}
		}

		/// <summary>
		/// Raised only when notify is true, and before any other step of Perform.
		/// </summary>
		public System.Action<zfupr<T0>> qywpl {
			get {
				return raiseStarting;
			}
			private set {
				raiseStarting = value;
			}
		}

		/// <summary>
		/// Unlike qywpl and vxtnl, Perform invokes this whether or not notify is true.
		/// </summary>
		public System.Action<nnlvb<T1>> bzmgv {
			get {
				return raiseBefore;
			}
			private set {
				raiseBefore = value;
			}
		}

		public System.Action<nnlvb<T2>> vxtnl {
			get {
				return raiseAfter;
			}
			private set {
				raiseAfter = value;
			}
		}

		/// <summary>
		/// The operation itself: it receives bymqd and its output flows into sscvr.
		/// </summary>
		public kgbsq<T3, T3> urvcb {
			get {
				return executeAction;
			}
			private set {
				executeAction = value;
			}
		}

		/// <summary>
		/// Validates the owner through twsmp.wqgkg.hzkzw, opens the ojsfk.ivpbn scope, then opens a
		/// second scope from owner.rapij and runs the pipeline inside both; on return or exception
		/// they are disposed in reverse order.
		/// </summary>
		public T3 crdwl(twsmp owner) {
			twsmp.wqgkg.hzkzw(owner);
			iufds sync = owner.rapij;
			using (ojsfk.ivpbn()) {
				// The same flag picks the scope and tells Perform whether to raise the starting
				// and after events; for example, acigf false means ygvit() is used and only the
				// before event fires.
				bool notify = ojsfk.qpefq.acigf;
				using (notify ? sync.xcfqi(true) : sync.ygvit()) {
					return RunLocked(notify, owner);
				}
			}
		}

		private T3 RunLocked(bool notify, twsmp owner) {
			// Closure captures this instance and notify so that Perform can be passed on as a
			// parameterless mrdfz<T3> callback.
			twsmp.jdrfj<T0, T1, T2, T3>.Closure closure = new twsmp.jdrfj<T0, T1, T2, T3>.Closure();
			closure.owner = this;
			closure.notify = notify;
			lcvlb.Invoke();
			// With the default wrap condition this branch is always taken; prepare has already run
			// on both paths.
			if (!sieah.Invoke()) {
				return Perform(closure.notify);
			}
			mrdfz<T3> callback = new mrdfz<T3>(closure.Run);
			// The callback runs Perform with the same notify flag, and whatever fwwbv returns is
			// what crdwl returns.
			return twsmp.wqgkg.fwwbv<T3>(owner, callback);
		}

		private T3 Perform(bool notify) {
			// result starts as bymqd and is then either replaced through uvrnb or transformed by
			// urvcb.
			T3 result = bymqd;
			zfupr<T0> starting = bwotg;
			if (notify) {
				qywpl.Invoke(starting);
				// A starting handler can set Canceled to cancel; the operation then stops before any
				// before notification or work, and the caller sees
				// FileSystemOperationCanceledException.
				if (starting.Canceled) {
					throw new Rebex.IO.FileSystem.FileSystemOperationCanceledException(rlqff);
				}
			}
			// starting.Value is read only after qywpl has run, and it is read also when notify is
			// false.
			nnlvb<T1> before = opuyn.Invoke(starting.Value);
			bzmgv.Invoke(before);
			// If the before handler set IsChanged, its supplied result replaces the operation and
			// urvcb never runs; otherwise urvcb receives bymqd as its input.
			result = before.IsChanged ? uvrnb.Invoke(before) : urvcb.Invoke(result);
			// after is built from the result of whichever path ran above.
			nnlvb<T2> after = sscvr.Invoke(result);
			if (notify) {
				vxtnl.Invoke(after);
			}
			return bvete.Invoke(after);
		}

		/// <summary>
		/// Holder for the shared default wrap condition: Instance supplies the ReturnFalse target
		/// and neverWrap caches the delegate built from it.
		/// </summary>
		[System.Serializable]
		private sealed class Defaults {
			public static mrdfz<bool> neverWrap;

			public static readonly twsmp.jdrfj<T0, T1, T2, T3>.Defaults Instance = new twsmp.jdrfj<T0, T1, T2, T3>.Defaults();

			public Defaults() {
			}

			internal bool ReturnFalse() {
				return false;
			}
		}

		/// <summary>
		/// State for the wrapped path; its owner field is the jdrfj instance, not the twsmp owner
		/// passed to crdwl.
		/// </summary>
		private sealed class Closure {
			public twsmp.jdrfj<T0, T1, T2, T3> owner;

			public bool notify;

			public Closure() {
			}

			internal T3 Run() {
				return owner.Perform(notify);
			}
		}
	}

	/// <summary>
	/// Captured state for a two-step lookup on fwkbv; qjcjq updates laddz and ckmjv, which ihana
	/// and tzgcq then read.
	/// </summary>
	private sealed class bwohh {
		public ntvjs laddz;

		public twsmp fwkbv;

		public ntvjs smdod;

		public ntvjs ckmjv;

		public ntvjs lpoep;

		public bwohh() {
		}

		/// <summary>
		/// Computes laddz from smdod and ckmjv; if xwxew rejects it, ckmjv is left unchanged,
		/// otherwise ckmjv is replaced by exgcz's result and passed to rxxke.
		/// </summary>
		internal void qjcjq() {
			laddz = fwkbv.vggky(smdod, ckmjv);
			if (!fwkbv.xwxew(laddz)) {
				return;
			}
			// The as cast yields null when laddz is not an nvojl, and exgcz then receives null.
			ckmjv = fwkbv.exgcz(lpoep, (object)laddz as nvojl);
			fwkbv.rxxke(ckmjv);
		}

		/// <summary>
		/// The node argument is ignored; the result depends on laddz and ckmjv as left by qjcjq, so
		/// qjcjq must run first for laddz to be set.
		/// </summary>
		internal ntvjs ihana(ntvjs node) {
			return fwkbv.zmymy(laddz, ckmjv);
		}

		/// <summary>
		/// tbypv is read only when xwxew accepts ckmjv, because &amp;&amp; stops at the first
		/// false.
		/// </summary>
		internal bool tzgcq() {
			return fwkbv.xwxew(ckmjv) && ckmjv.tbypv;
		}
	}

	private sealed class ktuch {
		public ntvjs gykor;

		public twsmp thuvp;

		public ghgjg lsabm;

		public ktuch() {
		}

		/// <summary>
		/// Looks up lsabm with aznbu, falls back to qgqfb when that returns null, and both stores
		/// the found node in gykor and returns it.
		/// </summary>
		internal ntvjs xebyz() {
			twsmp.ktuch self = this;
			ntvjs found = thuvp.aznbu(lsabm) ?? thuvp.qgqfb(lsabm);
			ntvjs result = found;
			self.gykor = found;
			return result;
		}
	}

	private sealed class ntrny {
		public twsmp mmewq;

		public ntvjs cysoe;

		public ntrny() {
		}

		internal void rgwpg() {
			mmewq.jqoli(cysoe);
		}

		/// <summary>
		/// True only when xwxew accepts cysoe and its tbypv is set; when xwxew returns false, tbypv
		/// is not read.
		/// </summary>
		internal bool pdrew() {
			return mmewq.xwxew(cysoe) && cysoe.tbypv;
		}
	}

	private sealed class tpbvt {
		public twsmp jnlwa;

		public ntvjs lydia;

		public tpbvt() {
		}

		internal void kyips() {
			jnlwa.kwvib(lydia);
		}

		/// <summary>
		/// Ignores node and pairs lydia with false, matching jdrfj's toBefore shape with T0 as
		/// ntvjs and T1 as nmnsq&lt;ntvjs, bool&gt;.
		/// </summary>
		internal nnlvb<nmnsq<ntvjs, bool>> jgldn(ntvjs node) {
			return new nnlvb<nmnsq<ntvjs, bool>>(mftmj.zyxzx<ntvjs, bool>(lydia, false));
		}

		/// <summary>
		/// Pairs lydia with the computed value, the shape of jdrfj's toAfter delegate with T3 as
		/// bool.
		/// </summary>
		internal nnlvb<nmnsq<ntvjs, bool>> nwqbl(bool value) {
			return new nnlvb<nmnsq<ntvjs, bool>>(mftmj.zyxzx<ntvjs, bool>(lydia, value));
		}

		/// <summary>
		/// Ignores value; jcgkd is called only when bxhfw.jqyyh(lydia.cysun) returns false.
		/// </summary>
		internal bool yddhu(bool value) {
			return jnlwa.bxhfw.jqyyh(lydia.cysun) || jnlwa.jcgkd(lydia);
		}
	}

	private sealed class lumzh<T0> where T0 : class, ntvjs {
		public twsmp djqyh;

		public ntvjs gcdrt;

		public Rebex.IO.FileSystem.NodeType wbihx;

		public lumzh() {
		}

		internal void feumz() {
			djqyh.muvuq(gcdrt);
		}

		/// <summary>
		/// Builds the triple of gcdrt, wbihx and a null list; nizuh later builds the same triple
		/// with the nodes it is given.
		/// </summary>
		internal nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<ntvjs>>> hnpsl(ntvjs node) {
			return new nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<ntvjs>>>(mftmj.cdiha<ntvjs, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<ntvjs>>(gcdrt, wbihx, (System.Collections.Generic.IEnumerable<ntvjs>)null));
		}

		internal nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<ntvjs>>> nizuh(System.Collections.Generic.IEnumerable<ntvjs> nodes) {
			return new nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<ntvjs>>>(mftmj.cdiha<ntvjs, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<ntvjs>>(gcdrt, wbihx, nodes));
		}

		/// <summary>
		/// Ignores nodes and asks djqyh.dtqxz for the list, using the captured gcdrt and wbihx.
		/// </summary>
		internal System.Collections.Generic.IEnumerable<ntvjs> qepes(System.Collections.Generic.IEnumerable<ntvjs> nodes) {
			return djqyh.dtqxz(gcdrt, wbihx);
		}
	}

	/// <summary>
	/// Static fields typed for delegates with the same signature as chrpa and flwqt, plus faine as
	/// a shared instance.
	/// </summary>
	[System.Serializable]
	private sealed class dkfek<T0> where T0 : class, ntvjs {
		public static kgbsq<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<ntvjs>>>, System.Collections.Generic.IEnumerable<ntvjs>> hkvsg;

		public static kgbsq<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<ntvjs>>>, System.Collections.Generic.IEnumerable<ntvjs>> mpwrm;

		public static readonly twsmp.dkfek<T0> faine = new twsmp.dkfek<T0>();

		public dkfek() {
		}

		/// <summary>
		/// izixi is the item typed IEnumerable&lt;ntvjs&gt;, the slot that lumzh.nizuh fills; both
		/// methods return it unchanged.
		/// </summary>
		internal System.Collections.Generic.IEnumerable<ntvjs> chrpa(nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<ntvjs>>> wrapper) {
			return wrapper.Value.izixi;
		}

		internal System.Collections.Generic.IEnumerable<ntvjs> flwqt(nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<ntvjs>>> wrapper) {
			return wrapper.Value.izixi;
		}
	}

	/// <summary>
	/// Static fields typed for delegates that match this class's instance methods, with smqbn as
	/// the shared instance; the methods keep no state of their own.
	/// </summary>
	[System.Serializable]
	private sealed class gvotv {
		public static kgbsq<ntvjs, nnlvb<ntvjs>> atlgs;

		public static kgbsq<nnlvb<ntvjs>, ntvjs> wvxjc;

		public static kgbsq<ntvjs, nnlvb<ntvjs>> qfzel;

		public static kgbsq<nnlvb<ntvjs>, ntvjs> osfdw;

		public static kgbsq<ntvjs, nnlvb<ntvjs>> hjxoy;

		public static kgbsq<nnlvb<ntvjs>, ntvjs> edhzr;

		public static kgbsq<ntvjs, nnlvb<ntvjs>> cspyr;

		public static kgbsq<nnlvb<ntvjs>, ntvjs> cvinr;

		public static kgbsq<nnlvb<nmnsq<ntvjs, bool>>, bool> tfsfl;

		public static kgbsq<nnlvb<nmnsq<ntvjs, bool>>, bool> zjtxy;

		public static gjscr ffdmn;

		public static kgbsq<nnlvb<nmnsq<ghgjg, ntvjs>>, ntvjs> mhfdh;

		public static kgbsq<nnlvb<nmnsq<ghgjg, ntvjs>>, ntvjs> cfjno;

		public static kgbsq<nnlvb<nmnsq<ntvjs, long>>, long> sgkxw;

		public static kgbsq<nnlvb<nmnsq<ntvjs, long>>, long> ycdzx;

		public static kgbsq<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>, Rebex.IO.FileSystem.NodeAttributes> bigza;

		public static kgbsq<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>, Rebex.IO.FileSystem.NodeAttributes> lipia;

		public static kgbsq<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>, Rebex.IO.FileSystem.NodeTimeInfo> jusan;

		public static kgbsq<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>, Rebex.IO.FileSystem.NodeTimeInfo> wmyhu;

		public static kgbsq<nnlvb<nmnsq<System.Collections.Generic.IEnumerable<ghgjg>, System.Collections.Generic.IEnumerable<ntvjs>>>, System.Collections.Generic.IEnumerable<ntvjs>> rbyfv;

		public static kgbsq<nnlvb<nmnsq<System.Collections.Generic.IEnumerable<ghgjg>, System.Collections.Generic.IEnumerable<ntvjs>>>, System.Collections.Generic.IEnumerable<ntvjs>> rpscy;

		public static kgbsq<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>, Rebex.IO.FileSystem.NodeContent> qxfai;

		public static kgbsq<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>, Rebex.IO.FileSystem.NodeContent> obdzb;

		public static gjscr cnixr;

		public static kgbsq<nnlvb<nvojl>, nvojl> xroob;

		public static kgbsq<nvojl, nnlvb<nvojl>> dujnl;

		public static kgbsq<nnlvb<nvojl>, nvojl> dpjzq;

		public static kgbsq<nnlvb<nmnsq<ntvjs, ntvjs>>, ntvjs> mwxkf;

		public static kgbsq<nnlvb<nmnsq<ntvjs, ntvjs>>, ntvjs> mbhvt;

		public static kgbsq<nnlvb<sghhr<ghgjg, ntvjs, ntvjs>>, ntvjs> fgxoz;

		public static kgbsq<nnlvb<nmnsq<ntvjs, ntvjs>>, ntvjs> sylek;

		public static kgbsq<nnlvb<nmnsq<ntvjs, ghgjg>>, ghgjg> eepnl;

		public static kgbsq<nnlvb<nmnsq<ntvjs, ghgjg>>, ghgjg> krszz;

		public static kgbsq<nmnsq<string, ntvjs>, nnlvb<nmnsq<string, ntvjs>>> wawtm;

		public static kgbsq<nnlvb<nmnsq<string, ntvjs>>, ntvjs> plztw;

		public static kgbsq<nnlvb<nmnsq<ntvjs, ntvjs>>, ntvjs> agwdz;

		public static kgbsq<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>, ntvjs> ypybi;

		public static kgbsq<ntvjs, nnlvb<ntvjs>> nhjse;

		public static kgbsq<nnlvb<ntvjs>, ntvjs> crahq;

		public static kgbsq<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>, ntvjs> olbxv;

		public static kgbsq<ntvjs, nnlvb<ntvjs>> aqtsb;

		public static kgbsq<nnlvb<ntvjs>, ntvjs> fauyc;

		public static kgbsq<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContent>>, ntvjs> ecqeu;

		public static kgbsq<ntvjs, nnlvb<ntvjs>> fvyyt;

		public static kgbsq<nnlvb<ntvjs>, ntvjs> bzddf;

		public static System.Action<pixos> keytx;

		public static System.Action<ntvjs> hglrd;

		public static System.Action<pixos> qanlx;

		public static kgbsq<twsmp.purzn, nvojl> qrgzr;

		public static readonly twsmp.gvotv smqbn = new twsmp.gvotv();

		public gvotv() {
		}

		/// <summary>
		/// Wrap and unwrap pairs like qqqwa and helyj have the nnlvb&lt;ntvjs&gt; shapes of jdrfj's
		/// toBefore/fromBefore or toAfter/fromAfter when T0 through T3 are all ntvjs.
		/// </summary>
		internal nnlvb<ntvjs> qqqwa(ntvjs node) {
			return new nnlvb<ntvjs>(node);
		}

		internal ntvjs helyj(nnlvb<ntvjs> wrapper) {
			return wrapper.Value;
		}

		internal nnlvb<ntvjs> ibuyi(ntvjs node) {
			return new nnlvb<ntvjs>(node);
		}

		internal ntvjs jhdpr(nnlvb<ntvjs> wrapper) {
			return wrapper.Value;
		}

		internal nnlvb<ntvjs> fcdxd(ntvjs node) {
			return new nnlvb<ntvjs>(node);
		}

		internal ntvjs edolk(nnlvb<ntvjs> wrapper) {
			return wrapper.Value;
		}

		internal nnlvb<ntvjs> fvxnb(ntvjs node) {
			return new nnlvb<ntvjs>(node);
		}

		internal ntvjs bhftj(nnlvb<ntvjs> wrapper) {
			return wrapper.Value;
		}

		/// <summary>
		/// For nmnsq&lt;ntvjs, bool&gt;, naawg is the bool item, so these return the flag and not
		/// the node.
		/// </summary>
		internal bool elmqs(nnlvb<nmnsq<ntvjs, bool>> wrapper) {
			return wrapper.Value.naawg;
		}

		internal bool ueeis(nnlvb<nmnsq<ntvjs, bool>> wrapper) {
			return wrapper.Value.naawg;
		}

		/// <summary>
		/// Empty method with no parameters and no result, like dgwuq below.
		/// </summary>
		internal void uyuoj() {
		}

		internal ntvjs zzssv(nnlvb<nmnsq<ghgjg, ntvjs>> wrapper) {
			return wrapper.Value.naawg;
		}

		internal ntvjs jmijm(nnlvb<nmnsq<ghgjg, ntvjs>> wrapper) {
			return wrapper.Value.naawg;
		}

		internal long vnows(nnlvb<nmnsq<ntvjs, long>> wrapper) {
			return wrapper.Value.naawg;
		}

		internal long mbmoy(nnlvb<nmnsq<ntvjs, long>> wrapper) {
			return wrapper.Value.naawg;
		}

		internal Rebex.IO.FileSystem.NodeAttributes lomxx(nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>> wrapper) {
			return wrapper.Value.naawg;
		}

		internal Rebex.IO.FileSystem.NodeAttributes tcghc(nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>> wrapper) {
			return wrapper.Value.naawg;
		}

		internal Rebex.IO.FileSystem.NodeTimeInfo pevbv(nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>> wrapper) {
			return wrapper.Value.naawg;
		}

		internal Rebex.IO.FileSystem.NodeTimeInfo bkium(nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>> wrapper) {
			return wrapper.Value.naawg;
		}

		internal System.Collections.Generic.IEnumerable<ntvjs> pfaon(nnlvb<nmnsq<System.Collections.Generic.IEnumerable<ghgjg>, System.Collections.Generic.IEnumerable<ntvjs>>> wrapper) {
			return wrapper.Value.naawg;
		}

		internal System.Collections.Generic.IEnumerable<ntvjs> wompc(nnlvb<nmnsq<System.Collections.Generic.IEnumerable<ghgjg>, System.Collections.Generic.IEnumerable<ntvjs>>> wrapper) {
			return wrapper.Value.naawg;
		}

		internal Rebex.IO.FileSystem.NodeContent xcews(nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>> wrapper) {
			return wrapper.Value.izixi;
		}

		internal Rebex.IO.FileSystem.NodeContent lyctd(nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>> wrapper) {
			return wrapper.Value.izixi;
		}

		internal void dgwuq() {
		}

		internal nvojl qeobu(nnlvb<nvojl> wrapper) {
			return wrapper.Value;
		}

		internal nnlvb<nvojl> bzszy(nvojl directory) {
			return new nnlvb<nvojl>(directory);
		}

		internal nvojl sgvmr(nnlvb<nvojl> wrapper) {
			return wrapper.Value;
		}

		/// <summary>
		/// xxywb and smjui read opposite items of the same pair type: naawg here, xabiw in smjui.
		/// </summary>
		internal ntvjs xxywb(nnlvb<nmnsq<ntvjs, ntvjs>> wrapper) {
			return wrapper.Value.naawg;
		}

		internal ntvjs smjui(nnlvb<nmnsq<ntvjs, ntvjs>> wrapper) {
			return wrapper.Value.xabiw;
		}

		internal ntvjs mrmjt(nnlvb<sghhr<ghgjg, ntvjs, ntvjs>> wrapper) {
			return wrapper.Value.oiseh;
		}

		internal ntvjs vrarz(nnlvb<nmnsq<ntvjs, ntvjs>> wrapper) {
			return wrapper.Value.xabiw;
		}

		internal ghgjg fvqzu(nnlvb<nmnsq<ntvjs, ghgjg>> wrapper) {
			return wrapper.Value.naawg;
		}

		internal ghgjg yrdjd(nnlvb<nmnsq<ntvjs, ghgjg>> wrapper) {
			return wrapper.Value.naawg;
		}

		internal nnlvb<nmnsq<string, ntvjs>> lqjhk(nmnsq<string, ntvjs> pair) {
			return new nnlvb<nmnsq<string, ntvjs>>(pair);
		}

		internal ntvjs uwfyc(nnlvb<nmnsq<string, ntvjs>> wrapper) {
			return wrapper.Value.naawg;
		}

		internal ntvjs gycqa(nnlvb<nmnsq<ntvjs, ntvjs>> wrapper) {
			return wrapper.Value.xabiw;
		}

		/// <summary>
		/// Returns the node item of a (node, attributes) pair, not the attributes; ehhac and xhcls
		/// do the same for pairs carrying times and content.
		/// </summary>
		internal ntvjs opcro(nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>> wrapper) {
			return wrapper.Value.xabiw;
		}

		internal nnlvb<ntvjs> thlih(ntvjs node) {
			return new nnlvb<ntvjs>(node);
		}

		internal ntvjs ewpgk(nnlvb<ntvjs> wrapper) {
			return wrapper.Value;
		}

		internal ntvjs ehhac(nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>> wrapper) {
			return wrapper.Value.xabiw;
		}

		internal nnlvb<ntvjs> ufxdo(ntvjs node) {
			return new nnlvb<ntvjs>(node);
		}

		internal ntvjs oltbv(nnlvb<ntvjs> wrapper) {
			return wrapper.Value;
		}

		internal ntvjs xhcls(nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContent>> wrapper) {
			return wrapper.Value.xabiw;
		}

		internal nnlvb<ntvjs> tmnhd(ntvjs node) {
			return new nnlvb<ntvjs>(node);
		}

		internal ntvjs hxdlj(nnlvb<ntvjs> wrapper) {
			return wrapper.Value;
		}

		internal void nyjak(pixos item) {
			item.csrsx();
		}

		/// <summary>
		/// Calls csrsx only when node is a pixos, and other nodes pass through untouched; nyjak, by
		/// contrast, takes a pixos and calls csrsx directly.
		/// </summary>
		internal void hjpbn(ntvjs node) {
			pixos item = (object)node as pixos;
			if (item != null) {
				item.csrsx();
			}
		}

		internal void jofzw(pixos item) {
			item.pazbh();
		}

		/// <summary>
		/// Reads bnfqn from a purzn; the signature matches the qrgzr field.
		/// </summary>
		internal nvojl vdfrb(twsmp.purzn state) {
			return state.bnfqn;
		}
	}

	private sealed class aulcg {
		public ghgjg pjeus;

		public ntvjs ipldh;

		public twsmp ljoqx;

		public aulcg() {
		}

		/// <summary>
		/// Ignores path and pairs the captured pjeus with ipldh; atanu builds the same pair with
		/// the node given to it.
		/// </summary>
		internal nnlvb<nmnsq<ghgjg, ntvjs>> ithaf(ghgjg path) {
			return new nnlvb<nmnsq<ghgjg, ntvjs>>(mftmj.zyxzx<ghgjg, ntvjs>(pjeus, ipldh));
		}

		internal nnlvb<nmnsq<ghgjg, ntvjs>> atanu(ntvjs node) {
			return new nnlvb<nmnsq<ghgjg, ntvjs>>(mftmj.zyxzx<ghgjg, ntvjs>(pjeus, node));
		}

		/// <summary>
		/// Ignores node: creates a node for pjeus through ljoqx.ukzve, passes pjeus.zphof and the
		/// new node to twsmp.yvvli, then returns the new node.
		/// </summary>
		internal ntvjs ejahj(ntvjs node) {
			ntvjs created = ljoqx.ukzve(pjeus);
			twsmp.yvvli(pjeus.zphof, created);
			return created;
		}
	}

	private sealed class djknr {
		public twsmp psgut;

		public ntvjs ayolq;

		public djknr() {
		}

		internal void llggn() {
			psgut.yaxsp(ayolq);
		}

		/// <summary>
		/// Ignores node and pairs ayolq with long.MinValue, the smallest long; kvsvn builds the
		/// same pair with the length passed in.
		/// </summary>
		internal nnlvb<nmnsq<ntvjs, long>> wlawa(ntvjs node) {
			return new nnlvb<nmnsq<ntvjs, long>>(mftmj.zyxzx<ntvjs, long>(ayolq, long.MinValue));
		}

		internal nnlvb<nmnsq<ntvjs, long>> kvsvn(long length) {
			return new nnlvb<nmnsq<ntvjs, long>>(mftmj.zyxzx<ntvjs, long>(ayolq, length));
		}

		/// <summary>
		/// Ignores length and returns psgut.erwdt(ayolq).
		/// </summary>
		internal long vrucy(long length) {
			return psgut.erwdt(ayolq);
		}
	}

	private sealed class uownf {
		public twsmp rzaii;

		public ntvjs nptqh;

		public Rebex.IO.FileSystem.NodeAttributes oedit;

		public uownf() {
		}

		internal void irzfg() {
			rzaii.pqluq(nptqh);
		}

		/// <summary>
		/// Pairs nptqh with oedit, the attributes captured in this object, not any value from the
		/// call.
		/// </summary>
		internal nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>> uttsx(ntvjs node) {
			return new nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>(mftmj.zyxzx<ntvjs, Rebex.IO.FileSystem.NodeAttributes>(nptqh, oedit));
		}

		internal nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>> nuzhl(Rebex.IO.FileSystem.NodeAttributes attributes) {
			return new nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>(mftmj.zyxzx<ntvjs, Rebex.IO.FileSystem.NodeAttributes>(nptqh, attributes));
		}

		/// <summary>
		/// Ignores attributes and returns rzaii.sxezy(nptqh).
		/// </summary>
		internal Rebex.IO.FileSystem.NodeAttributes bqkoo(Rebex.IO.FileSystem.NodeAttributes attributes) {
			return rzaii.sxezy(nptqh);
		}
	}

	private sealed class yjqhq {
		public twsmp qqbez;

		public ntvjs ibwmt;

		public Rebex.IO.FileSystem.NodeTimeInfo gfkln;

		public yjqhq() {
		}

		internal void lnmfp() {
			qqbez.krgbw(ibwmt);
		}

		/// <summary>
		/// Pairs ibwmt with the captured gfkln; iizlq pairs it with the times passed in, and qtenl
		/// ignores its input and returns qqbez.dftoi(ibwmt).
		/// </summary>
		internal nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>> apbny(ntvjs node) {
			return new nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>(mftmj.zyxzx<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>(ibwmt, gfkln));
		}

		internal nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>> iizlq(Rebex.IO.FileSystem.NodeTimeInfo times) {
			return new nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>(mftmj.zyxzx<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>(ibwmt, times));
		}

		internal Rebex.IO.FileSystem.NodeTimeInfo qtenl(Rebex.IO.FileSystem.NodeTimeInfo times) {
			return qqbez.dftoi(ibwmt);
		}
	}

	private sealed partial class ivdil {
		public twsmp rqoon;

		public System.Collections.Generic.IEnumerable<ghgjg> bwyay;

		public System.Collections.Generic.IEnumerable<ntvjs> hhsjv;

		public ivdil() {
		}

		/// <summary>
		/// Passes the captured bwyay to rqoon.wbhwy.
		/// </summary>
		internal void hmkil() {
			rqoon.wbhwy(bwyay);
		}
	}
}
}
