using System;

namespace grcdc {
	/// <summary>
	/// The provider decorator that forbids any modifications of the decorated provider.
	/// </summary>
	internal class jvpza : oifed {
		/// <summary>
		/// Exception message in case of modifications of the decorated provider are forbidden.
		/// </summary>
		public const string rimjl = "Operation is not supported on read-only file system.";
		private const string DecoratorName = "VfsProviderReadOnlyDecorator";

		/// <summary>
		/// Holds restriction options.
		/// </summary>
		private readonly mcoyr restrictions;


		/// <summary>
		/// Initializes a new instance of <see cref="jvpza"/> provider decorator.
		/// </summary>
		/// <param name="client">Client with provider to decorate.</param>
		public jvpza(ntajn client)
			: base(client) {
			// Starts from the shared default that rejects everything, so the decorated provider is
			// read-only unless other checks are passed.
			restrictions = mcoyr.qqgno;
			SubscribeEvents();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="jvpza"/> class.
		/// </summary>
		/// <param name="client">Client with provider to decorate.</param>
		/// <param name="constraints">Predicates to determine when the provider is limited. Can be null reference.</param>
		public jvpza(ntajn client, mcoyr constraints)
			: this(client) {
			// A null set of checks falls back to the reject-all default instead of failing later
			// when a predicate is invoked.
			restrictions = constraints ?? mcoyr.qqgno;
		}

		public override xtecu xyofy(xtecu item, xtecu target) {
			wntjb();
			// The check runs before the call is forwarded, so a rejected copy never reaches the
			// decorated provider.
			CheckTarget(item.tsopm, target);
			return ((ecrjh)xzuyl).xyofy(item, target);
		}

		public override xtecu mretg(figwy item, xtecu target) {
			wntjb();
			CheckTarget(item, target);
			return ((ecrjh)xzuyl).mretg(item, target);
		}

		public override xtecu tzwuu(xtecu item, xtecu version) {
			wntjb();
			// This operation is always refused, whatever checks are configured.
			throw new amsxd(k.z(2871));
		}

		public override xtecu xgryr(xtecu item, figwy version) {
			wntjb();
			throw new amsxd(k.z(2871));
		}

		public override xtecu dxnzj(figwy item, xtecu version) {
			wntjb();
			throw new amsxd(k.z(2871));
		}

		public override xtecu tiwcg(xtecu item1, xtecu item2) {
			wntjb();
			throw new amsxd(k.z(2871));
		}

		public override xtecu cwqzg(figwy item1, figwy item2) {
			wntjb();
			throw new amsxd(k.z(2871));
		}

		public override xtecu fgzis(figwy item1, xtecu item2) {
			wntjb();
			throw new amsxd(k.z(2871));
		}

		public override xtecu igmnr(xtecu item1, figwy item2) {
			wntjb();
			throw new amsxd(k.z(2871));
		}

		public override xtecu exwmd(xtecu item) {
			wntjb();
			CheckDelete(item.tsopm);
			return ((ecrjh)xzuyl).exwmd(item);
		}

		/// <summary>
		/// This call is forwarded with no check of its own.
		/// </summary>
		public override xtecu wzovf(figwy version) {
			wntjb();
			return ((ecrjh)xzuyl).wzovf(version);
		}

		public override xtecu dcddu(xtecu folder, string path) {
			wntjb();
			throw new amsxd(k.z(2871));
		}

		public override xtecu wiaol(figwy folder, string path) {
			wntjb();
			throw new amsxd(k.z(2871));
		}

		public override xtecu bcrdh(xtecu item, jpzxs name) {
			wntjb();
			throw new amsxd(k.z(2871));
		}

		public override xtecu rnkim(figwy item, jpzxs directory) {
			wntjb();
			throw new amsxd(k.z(2871));
		}

		public override xtecu vgxjq(xtecu item, mcied name) {
			wntjb();
			throw new amsxd(k.z(2871));
		}

		public override xtecu tcmkf(figwy item, mcied name) {
			wntjb();
			throw new amsxd(k.z(2871));
		}

		public override void gzszh<T>(object item, string name, T value) {
			wntjb();
			throw new amsxd(k.z(2871));
		}

		public override xtecu ghmme(xtecu item, crhyx status) {
			wntjb();
			CheckStatus(item.tsopm, status);
			return ((ecrjh)xzuyl).ghmme(item, status);
		}

		public override xtecu hkdlv(figwy item, crhyx status) {
			wntjb();
			CheckStatus(item, status);
			return ((ecrjh)xzuyl).hkdlv(item, status);
		}

		public override jwudm jdqhb(string name, jwudm process, egrue tuning) {
			wntjb();
			// A save is allowed only while this predicate returns false.
			if (restrictions.wnvgn.Invoke()) {
				throw new amsxd(k.z(2871));
			}

			return ((xiirb)xzuyl).jdqhb(name, process, tuning);
		}

		public override rojik zapnc(string name, jwudm process, egrue tuning) {
			wntjb();
			throw new amsxd(k.z(2871));
		}

		public override jzawt uited(string name, jwudm process, egrue tuning) {
			wntjb();
			if (restrictions.kxfna.Invoke()) {
				throw new amsxd(k.z(2871));
			}

			return ((xiirb)xzuyl).uited(name, process, tuning);
		}

		/// <summary>
		/// Obtains shallow copy of this object associated with new client.
		/// </summary>
		/// <param name="client">New client for the object.</param>
		/// <returns>New object with updated client reference.</returns>
		public override ntajn xlgyz(ntajn client) {
			wntjb();
			// The checks are copied so that changing predicates on the copy does not change this
			// decorator, and the reverse; the predicate delegates themselves are shared.
			mcoyr constraints = new mcoyr(restrictions);
			return new jvpza(client, constraints);
		}

		public override crhyx rgdwe(xtecu status, itrlf mode) {
			wntjb();
			CheckMode(mode);
			// The result from the base class is passed through wdzvx before it is returned.
			return base.rgdwe(status, mode).wdzvx();
		}

		/// <summary>
		/// Returns the string description of the decorated provider.
		/// </summary>
		public override string ToString() {
			return k.z(2914);
		}

		private static void CheckMode(itrlf p0) {
			if (IsWriteMode(p0)) {
				throw new amsxd(k.z(2871));
			}
		}

		private static bool IsWriteMode(itrlf p0) {
			// Bit value 2 marks write access, so a mode of 3 (read and write) is refused just as 2
			// is.
			return ((int)p0.nqkku & 2) == 2;
		}

		public override crhyx rgmbr(figwy item, itrlf mode) {
			// Unlike the other overrides, this one does not call wntjb first.
			CheckMode(mode);
			return base.rgmbr(item, mode).wdzvx();
		}

		protected override void aspbb(bool externalOnly) {
			// Handlers are removed only when externalOnly is true; otherwise neither cleanup step
			// runs here.
			if (externalOnly) {
				UnsubscribeEvents();
				base.aspbb(externalOnly);
			}
		}

		private void CheckStatus(figwy p0, crhyx p1) {
			if (restrictions.nmsct.Invoke(p0, p1)) {
				throw new amsxd(k.z(2871));
			}
		}

		private void CheckDelete(figwy p0) {
			if (restrictions.thoqn.Invoke(p0)) {
				throw new amsxd(k.z(2871));
			}
		}

		private void CheckTarget(figwy p0, xtecu p1) {
			if (restrictions.xgoxc.Invoke(p0, p1)) {
				throw new amsxd(k.z(2871));
			}
		}

		private void SubscribeEvents() {
			// Handlers throw, so changes raised through the decorated provider's events are
			// stopped by the same checks as direct calls.
			xzuyl.blycx += CheckTargetEvent;
			xzuyl.yooaj += RejectEvent;
			xzuyl.trdew += RejectEvent;

			xzuyl.bstlq += CheckDeleteEvent;

			xzuyl.ixhub += RejectEvent;
			xzuyl.afutu += RejectEvent;
			xzuyl.oerjm += RejectEvent;
			xzuyl.jaggs += RejectEvent;
			xzuyl.yyzmn += CheckStatusEvent;
		}

		private void CheckDeleteEvent(object p0, wrhvi<xtecu> p1) {
			if (!restrictions.thoqn.Invoke(p1.mxldx.tsopm)) {
				return;
			}

			RejectEvent(p0, p1);
		}

		private void CheckTargetEvent(object p0, wrhvi<xtecu> p1) {
			xtecu previous = p1.mxldx.ejvae;
			// A change with no previous item is always rejected; otherwise the target check
			// decides.
			if (previous == null || restrictions.xgoxc.Invoke(p1.mxldx.ejvae.tsopm, p1.mxldx)) {
				RejectEvent(p0, p1);
			}
		}

		private void RejectEvent(object p0, EventArgs p1) {
			throw new amsxd(k.z(2871));
		}

		private void UnsubscribeEvents() {
			// The list must match SubscribeEvents so that no throwing handler stays attached.
			xzuyl.blycx -= CheckTargetEvent;
			xzuyl.yooaj -= RejectEvent;
			xzuyl.trdew -= RejectEvent;
			xzuyl.bstlq -= CheckDeleteEvent;
			xzuyl.ixhub -= RejectEvent;
			xzuyl.afutu -= RejectEvent;
			xzuyl.oerjm -= RejectEvent;
			xzuyl.jaggs -= RejectEvent;
			xzuyl.yyzmn -= CheckStatusEvent;
		}

		private void CheckStatusEvent(object p0, wrhvi<Tuple<xtecu, crhyx>> p1) {
			if (!restrictions.nmsct.Invoke(p1.mxldx.Item1.tsopm, p1.mxldx.Item2)) {
				return;
			}

			RejectEvent(p0, p1);
		}

		/// <summary>
		/// Restricts the provider functionality. A predicate returning true rejects the operation.
		/// </summary>
		public class mcoyr {
			private Func<figwy, xtecu, bool> targetPredicate;

			private Func<figwy, bool> deletePredicate;

			private Func<bool> savePredicate;

			private Func<bool> restorePredicate;

			private Func<figwy, crhyx, bool> statusPredicate;

			/// <summary>
			/// Initializes a new instance of <see cref="mcoyr"/> class with all operations rejected.
			/// </summary>
			public mcoyr() {
				// Every predicate returns true, so a new instance rejects all operations until a
				// predicate is replaced.
				xgoxc = (item, target) => true;
				thoqn = item => true;
				nmsct = (item, status) => true;
				kxfna = () => true;
				wnvgn = () => true;
			}

			/// <summary>
			/// Initializes a new instance of <see cref="mcoyr"/> class with copied predicates.
			/// </summary>
			/// <param name="setPolicy">The predicates to be copied to a new instance.</param>
			public mcoyr(mcoyr setPolicy) {
				if (setPolicy == null) {
					throw new ArgumentNullException(k.z(2885));
				}

				// Only delegate references are copied; a null predicate is copied as null and
				// throws when it is invoked.
				xgoxc = setPolicy.xgoxc;
				thoqn = setPolicy.thoqn;
				nmsct = setPolicy.nmsct;
				kxfna = setPolicy.kxfna;
				wnvgn = setPolicy.wnvgn;
			}

			public Func<figwy, xtecu, bool> xgoxc {
				get { return targetPredicate; }
				set { targetPredicate = value; }
			}

			public Func<figwy, bool> thoqn {
				get { return deletePredicate; }
				set { deletePredicate = value; }
			}

			public Func<bool> kxfna {
				get { return savePredicate; }
				set { savePredicate = value; }
			}

			public Func<bool> wnvgn {
				get { return restorePredicate; }
				set { restorePredicate = value; }
			}

			public Func<figwy, crhyx, bool> nmsct {
				get { return statusPredicate; }
				set { statusPredicate = value; }
			}

			/// <summary>
			/// Gets the default instance that rejects all operations.
			/// </summary>
			public static mcoyr qqgno {
				get { return defaultInstance; }
			}

			/// <summary>
			/// Shared by every decorator built without checks; changing its predicates affects all
			/// of them.
			/// </summary>
			private static readonly mcoyr defaultInstance = new mcoyr();
		}
	}
}
