/*
 * Holds callbacks registered through its tokens and runs them when Cancel is first called. The
 * registrations field moves from null to a locked list to the shared CanceledSentinel, and
 * Interlocked.CompareExchange decides the race between registering and cancelling. A registration
 * that finds the sentinel or the canceled flag runs its callback at once instead of storing it. A
 * linked source registers its own Cancel on each input token and disposes those registrations in
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace sprjw {
	internal class CancellationTokenSource : IDisposable {
		private List<jfgaw> registrations;
		private volatile bool isCanceled;
		private bool isDisposed;
		private IEnumerable<jfgaw> linkedRegistrations;

		public CancellationTokenSource() {
			isDisposed = false;
			linkedRegistrations = Enumerable.Empty<jfgaw>();
		}

		public bool IsCancellationRequested { get { return isCanceled; } }

		public CancellationToken Token {
			get {
				ThrowIfDisposed();
				return new CancellationToken(this);
			}
		}

		public void Cancel() {
			Cancel(false);
		}

		public void Cancel(bool throwOnFirstException) {
			ThrowIfDisposed();
			isCanceled = true;
			ExecuteCallbacks(throwOnFirstException);
		}

		/// <summary>
		/// Disposes the registrations held on linked input tokens, then clears pending callbacks
		/// without running them; afterwards Token and Cancel throw ObjectDisposedException, and a
		/// repeated Dispose does nothing.
		/// </summary>
		public void Dispose() {
			if (isDisposed == false) {
				var linked = linkedRegistrations;
				linkedRegistrations = Enumerable.Empty<jfgaw>();
				foreach (var registration in linked) {
					registration.Dispose();
				}
				var list = registrations;
				var sentinel = CanceledSentinel;
				if (list != null && list != sentinel) {
					lock (list) {
						list.Clear();
					}
				}
				isDisposed = true;
			}
		}

		public static CancellationTokenSource CreateLinkedTokenSource(params CancellationToken[] tokens) {
			if (tokens == null) {
				throw new ArgumentNullException("tokens");
			}
			if (tokens.Length == 0) {
				throw new ArgumentException("tokens");
			}
			var linkedSource = new CancellationTokenSource();
			// ToArray runs the Select at once; an input token that is already cancelled invokes
			// the callback immediately, cancelling the new source before it is returned.
			linkedSource.linkedRegistrations = tokens.Select(token => token.Register(state => ((CancellationTokenSource)state).Cancel(), linkedSource)).ToArray();
			return linkedSource;
		}

		#region internal

		internal jfgaw InternalRegister(Action callback) {
			return RegisterCore(callback, null, null);
		}

		internal jfgaw InternalRegister(Action<object> callback, object state) {
			return RegisterCore(null, callback, state);
		}

		internal void Unregister(jfgaw registration) {
			var list = Interlocked.CompareExchange(ref registrations, null, null);
			if (list != null && list != CanceledSentinel) {
				lock (list) {
					list.Remove(registration);
				}
			}
		}

		#endregion internal

		private jfgaw RegisterCore(Action callback, Action<object> stateCallback, object state) {
			if (isCanceled) {
				InvokeCallback(callback, stateCallback, state);
				return default(jfgaw);
			}
			List<jfgaw> list = null;
			// Racing threads may each build a list, but CompareExchange installs only one, and the
			// atomic re-read below picks the winner.
			if (registrations == null) {
				Interlocked.CompareExchange(ref registrations,
											new List<jfgaw>(), null);
			}
			list = Interlocked.CompareExchange(ref registrations, null, null);
			if (list == CanceledSentinel) {
				InvokeCallback(callback, stateCallback, state);
				return default(jfgaw);
			}
			var registration = callback != null
				? new jfgaw(callback, this) : new jfgaw(stateCallback, state, this);
			lock (list) {
				list.Add(registration);
			}
			// Re-check after adding: if Cancel ran meanwhile, whichever side removes the entry
			// runs it; if ExecuteCallbacks already took it, it runs there and the registration is
			// returned.
			if (isCanceled) {
				var removed = false;
				lock (list) {
					if (list.Contains(registration)) {
						list.Remove(registration);
						removed = true;
					}
				}
				if (removed == true) {
					registration.Dispose();
					InvokeCallback(callback, stateCallback, state);
					return default(jfgaw);
				}
				return registration;
			}
			return registration;
		}

		private static void InvokeCallback(Action callback, Action<object> stateCallback, object state) {
			if (callback != null) {
				callback();
			} else {
				stateCallback(state);
			}
		}

		private void ExecuteCallbacks(bool throwOnFirstException) {
			var current = registrations;
			List<jfgaw> previous, list;
			// Swaps the current list for CanceledSentinel atomically, retrying if the field
			// changed, so only one Cancel receives the real list.
			do {
				list = current;
				previous = Interlocked.CompareExchange(ref registrations, CanceledSentinel, list);
				current = previous;
			} while (previous != list);
			if (list == null || list == CanceledSentinel) {
				// not registered yet or already cancelled
				return;
			}
			jfgaw[] callbacks;
			lock (list) {
				if (list.Count == 0) {
					// there were no waiting action
					return;
				}
				callbacks = list.ToArray();
				list.Clear();
			}
			// Without throwOnFirstException every callback runs and all failures are thrown
			// together in one soadz; with it, the first failure propagates and the remaining
			// callbacks are skipped.
			List<Exception> exceptions = null;
			foreach (var registration in callbacks) {
				try {
					registration.yqqzi();
				} catch (Exception e) {
					if (throwOnFirstException) {
						// just throw
						throw;
					}
					if (exceptions == null) {
						exceptions = new List<Exception>();
					}
					exceptions.Add(e);
				}
			}
			if (exceptions != null) {
				throw new soadz(exceptions);
			}
		}

		private void ThrowIfDisposed() {
			if (isDisposed) {
				throw new ObjectDisposedException("CancellationTokenSource");
			}
		}

		private static readonly List<jfgaw> CanceledSentinel = new List<jfgaw>();
	}
}
