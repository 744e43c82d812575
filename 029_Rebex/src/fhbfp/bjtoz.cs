/*
 * Pairs a handshake message with a key schedule wrapper, and flags decide which of the two Dispose
 * releases. The constructor maps the wrapper through a closure. When ownership is requested, that
 * closure replaces each schedule with the result of avyxp. zvvpg later gives up key schedule
 * ownership, so Dispose leaves the schedule alone. The message name is read once, at construction.
 */
namespace fhbfp {
	internal sealed class bjtoz : global::System.IDisposable {
		private readonly olgyb message;
		private readonly bool ownsMessage;
		[global::Rebex.Utils.ReadOnlyField]
		private brdwg<mmjuk> keySchedule;
		private bool disposed;
		private string messageName;
		private bool ownsKeySchedule;
		private static global::System.Action<mmjuk> disposeKeyScheduleAction;
		private static global::System.Action noOpAction;
		public bool qyvne {
			get {
				return this.ownsKeySchedule;
			}
			private set {
				this.ownsKeySchedule = value;
			}
		}
		public olgyb fadbv {
			get {
				this.ThrowIfDisposed();
				return this.message;
			}
		}
		public brdwg<mmjuk> uzmpn {
			get {
				this.ThrowIfDisposed();
				return this.keySchedule;
			}
		}
		public string fzgzo {
			get {
				this.ThrowIfDisposed();
				return this.messageName;
			}
		}
		/// <summary>
		/// Ownership is fixed into the mapping here, but Dispose checks qyvne at the time it runs,
		/// so zvvpg changes only what Dispose does. A null handshakeMessage throws before any field
		/// is set.
		/// </summary>
		public bjtoz(olgyb handshakeMessage, brdwg<mmjuk> keySchedule, bool ownKeySchedule = false, bool ownMessage = false) {
			bjtoz.KeyScheduleClosure closure = new bjtoz.KeyScheduleClosure();
			closure.OwnsKeySchedule = ownKeySchedule;
			if (handshakeMessage == null) {
				throw new global::System.ArgumentNullException("handshakeMessage");
			}
			this.qyvne = closure.OwnsKeySchedule;
			this.message = handshakeMessage;
			this.ownsMessage = ownMessage;
			this.keySchedule = iapqh.ylbbg<mmjuk, mmjuk>(keySchedule, new global::System.Func<mmjuk, mmjuk>(closure.Select));
			this.messageName = handshakeMessage.bwnlt();
			this.disposed = false;
		}
		private static void DisposeKeySchedule(mmjuk schedule) {
			schedule.Dispose();
		}
		private static void DoNothing() {
		}
		public void zvvpg() {
			this.ThrowIfDisposed();
			this.qyvne = false;
		}
		public void Dispose() {
			if (this.disposed) {
				return;
			}
			if (this.qyvne) {
				if (bjtoz.disposeKeyScheduleAction == null) {
					bjtoz.disposeKeyScheduleAction = new global::System.Action<mmjuk>(bjtoz.DisposeKeySchedule);
				}
				if (bjtoz.noOpAction == null) {
					bjtoz.noOpAction = new global::System.Action(bjtoz.DoNothing);
				}
				// Both delegates are created on first use and cached in static fields, and izzlh
				// receives both.
				this.keySchedule.izzlh(bjtoz.disposeKeyScheduleAction, bjtoz.noOpAction);
			}
			if (this.ownsMessage) {
				this.message.Dispose();
			}
			this.disposed = true;
		}
		private void ThrowIfDisposed() {
			if (this.disposed) {
				iivzx.wcdbg(this.GetType());
			}
		}
		private sealed class KeyScheduleClosure {
			public bool OwnsKeySchedule;
			public KeyScheduleClosure() {
			}
			public mmjuk Select(mmjuk schedule) {
				if (!this.OwnsKeySchedule) {
					return schedule;
				}
				return schedule.avyxp();
			}
		}
	}
}
