/*
 * A value-type handle on an optional source; the default token (None) has no source, so it is
 * never cancelled, cannot be cancelled, and registering on it returns a default registration
 * without running the callback.
 */
using System;
using System.Threading;

namespace sprjw {
	internal struct CancellationToken {
		private readonly CancellationTokenSource source;

		internal CancellationToken(CancellationTokenSource cts) {
			source = cts;
		}

		public static CancellationToken None { get { return default(CancellationToken); } }

		public bool IsCancellationRequested {
			get {
				return source != null && source.IsCancellationRequested;
			}
		}

		public bool CanBeCanceled {
			get {
				return source != null;
			}
		}

		public jfgaw Register(Action callback) {
			var cts = source;
			if (cts != null) {
				return source.InternalRegister(callback);
			}
			return default(jfgaw);
		}

		public jfgaw Register(Action<object> callback, object state) {
			var cts = source;
			if (cts != null) {
				return source.InternalRegister(callback, state);
			}
			return default(jfgaw);
		}

		/// <summary>
		/// Throws OperationCanceledException only after the source behind this token has been
		/// cancelled.
		/// </summary>
		public void ThrowIfCancellationRequested() {
			if (IsCancellationRequested) {
				throw new OperationCanceledException();
			}
		}
	}
}
