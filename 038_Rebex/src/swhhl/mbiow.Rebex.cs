using System.Diagnostics;
using System;

namespace swhhl
{
	using System.Threading;
	using System.Collections.Generic;

	/// <summary>
	/// Represents a source of cancellation requests; to be used together with <see cref="zcciv"/>.
	/// </summary>
	[DebuggerStepThrough]
	internal class mbiow : IDisposable
	{
		/// <summary>
		/// This shared sentinel is swapped into registrations once cancellation starts. Code that
		/// sees it runs the callback immediately instead of storing it, and it is never added to or
		/// cleared.
		/// </summary>
		private static readonly System.Collections.Generic.List<phazu> canceledMarker = new System.Collections.Generic.List<phazu>();
		private System.Collections.Generic.List<phazu> registrations;
		/// <summary>
		/// This is set before callbacks run. It is volatile so that Register and tokens on other
		/// threads see it without taking a lock.
		/// </summary>
		private volatile bool cancellationRequested;
		private bool disposed;
		/// <summary>
		/// This holds the handles on the tokens that gafas linked this source to; otherwise it is
		/// empty. Disposing them stops linked tokens from cancelling this source.
		/// </summary>
		private System.Collections.Generic.IEnumerable<phazu> linkedRegistrations;

		/// <summary>
		/// Initializes a new instance of the <see cref="mbiow"/> class.
		/// </summary>
		public mbiow()
		{
			disposed = false;
			linkedRegistrations = yzjwh.chgyz<phazu>();
		}

		/// <summary>
		/// Gets a value indicating whether the current instance has a cancellation request from itself.
		/// </summary>
		/// <value><c>true</c> if the current instance has been requested to be canceled from itself, <c>false</c> otherwise.</value>
		public bool apjbn
		{
			get { return cancellationRequested; }
		}

		/// <summary>
		/// Gets a cancellation token associated to the current cancellation request source; see <see cref="zcciv"/> and <seealso cref="apjbn"/>.
		/// </summary>
		/// <exception cref="System.ObjectDisposedException"> if the current instance has been disposed.</exception>
		public zcciv vlqtb
		{
			get
			{
				ThrowIfDisposed();
				return new zcciv(this);
			}
		}

		/// <summary>
		/// Requests cancellation to all of the individual cancellation requests associated to this cancellation request source; see <seealso cref="apjbn"/>.
		/// </summary>
		/// <remarks>
		/// A second exception is emitted for each exception thrown by a cancellation request callback delegate; see <see cref="System.AggregateException"/>
		/// </remarks>
		/// <exception cref="System.ObjectDisposedException"> if the current instance has been disposed.</exception>
		/// <exception cref="System.AggregateException"> if one or more exceptions are thrown by registered callback delegates.</exception>
		public void jzwzh()
		{
			wmeqe(false);
		}

		/// <summary>
		/// Requests cancellation to all of the individual cancellation requests associated to this cancellation request source; see <seealso cref="apjbn"/>.
		/// </summary>
		/// <param name="throwOnFirstException">Gets a value indicating whether to propagate all exceptions thrown by callback delegates.</param>
		/// <remarks>
		/// If the supplied argument is <c>true</c>, the first exception is immediately <c>throw</c>n without sending the remaining ones.
		/// If the supplied argument is <c>false</c>, a second otherwise unobservable exception is emitted for each exception; see <see cref="System.AggregateException"/>
		/// </remarks>
		/// <exception cref="System.ObjectDisposedException"> if the current instance has been disposed.</exception>
		/// <exception cref="System.AggregateException"> if one or more exceptions are thrown by registered callback delegates.</exception>
		public void wmeqe(bool throwOnFirstException)
		{
			// A second call after cancellation finds the sentinel in place and runs nothing more.
			ThrowIfDisposed();
			// The flag is set before the list is taken. A concurrent Register then either sees the
			// flag and runs its callback inline, or lands in the list collected below.
			cancellationRequested = true;
			InvokeRegistrations(throwOnFirstException);
		}

		/// <summary>
		/// Disposes the underlying resources and frees all the associated cancellation tokens. After Dispose is called, request cancellation does not effect the status.
		/// </summary>
		public void Dispose()
		{
			if (disposed) return;

			{ // remove all handles from all associated cancellation tokens
				// The linked set is replaced before its handles are disposed. After this,
				// cancelling a linked token no longer reaches this source.
				IEnumerable<phazu> linked = linkedRegistrations;
				linkedRegistrations = yzjwh.chgyz<phazu>();
				foreach (phazu registration in linked) registration.Dispose();
			}

			{ // remove all already set registrations
				List<phazu> list = registrations;
				// The shared sentinel is never cleared, because every cancelled source uses it.
				if (list != null && list != canceledMarker) { lock(list) list.Clear(); }
			}

			
			// This is set last. After it, wmeqe and vlqtb throw ObjectDisposedException.
			disposed = true;
		}
		
		/// <summary>
		/// Creates a cancellation request source which is associated to the specified cancellation tokens; see <see cref="zcciv"/> and <see cref="vlqtb"/>.
		/// </summary>
		/// <param name="tokens">The cancellation tokens to be associated.</param>
		/// <exception cref="System.ArgumentNullException"> if the <paramref name="tokens"/> collection is <c>null</c>.</exception>
		/// <exception cref="System.ArgumentException"> if the <paramref name="tokens"/> collection is empty.</exception>
		public static mbiow gafas(params zcciv[] tokens)
		{
			if (tokens == null) throw new System.ArgumentNullException(nameof(tokens));
			if (tokens.Length == 0) throw new System.ArgumentException(nameof(tokens));
			var source = new mbiow();
			// On each token this registers a callback that cancels the new source, passed in as
			// state. A token that is already cancelled runs it at once. A token without a source
			// yields a default handle.
			source.linkedRegistrations = yzjwh.rldjs<phazu>(yzjwh.hrwps<zcciv, phazu>(tokens, token => token.grtma(state => ((mbiow)state).jzwzh(), source)));
			return source;
		}

		internal phazu jmywf(gjscr callback)
		{
			return Register(callback, null, null);
		}

		internal phazu elbbx(Action<object> callback, object state)
		{
			return Register(null, callback, state);
		}
		
		internal void sqbtv(phazu registration)
		{
			// A CompareExchange whose new and comparand values are equal acts as an atomic read of
			// the current list.
			var list = Interlocked.CompareExchange(ref registrations, null, null);
			// Once the sentinel is in place there is nothing left to remove. Callbacks already
			// copied out still run.
			if (list != null && list != canceledMarker) { lock(list) list.Remove(registration); }
		}

		private phazu Register(gjscr callback, Action<object> stateCallback, object state)
		{
			// When cancellation was already requested, the callback runs on the caller's thread,
			// and its exception reaches the caller. The returned default handle's Dispose does
			// nothing.
			if (cancellationRequested)
			{
				InvokeCallback(callback, stateCallback, state);
				return default;
			}

			List<phazu> list = null;
			// The list is created lazily. CompareExchange keeps the first list if two threads
			// race, and the re-read picks up whichever list won.
			if (registrations == null) Interlocked.CompareExchange(ref registrations, new System.Collections.Generic.List<phazu>(), null);
			list = Interlocked.CompareExchange(ref registrations, null, null);
			// Cancellation swapped the sentinel in meanwhile, and the shared sentinel must never
			// receive entries.
			if (list == canceledMarker) { InvokeCallback(callback, stateCallback, state); return default; }

			phazu registration = callback != null ? new phazu(callback, this) : new phazu(stateCallback, state, this);
			lock(list) list.Add(registration);

			// Cancellation may have started after the sentinel check. If the entry is still
			// listed, it is taken back and run here; if the canceller already copied it out, it
			// runs there. Either way it runs exactly once.
			if (cancellationRequested) 
			{
				bool removed = false;
				lock(list) if (list.Contains(registration)) { list.Remove(registration); removed = true; }
				if (removed) { registration.Dispose(); InvokeCallback(callback, stateCallback, state); return default; }
			}

			return registration;
		}

		private static void InvokeCallback(gjscr callback, Action<object> stateCallback, object state)
		{
			if (callback != null) callback();
			else stateCallback(state);
		}

		private void InvokeRegistrations(bool throwOnFirstException)
		{
			// replace the list atomically anyway so that no more registrations/deregistration takes place
			var current = registrations; List<phazu> list;
			// The loop repeats until the sentinel replaces exactly the list that was read.
			// Concurrent Register and sqbtv calls then see either the old list or the sentinel.
			do list = current; while ((current = Interlocked.CompareExchange(ref registrations, canceledMarker, list)) != list);
			// There is nothing to invoke when no registration was ever made or when cancellation
			// already ran.
			if (list == null || list == canceledMarker) return;
			
			// invoke the registered methods outside lock scope but first create array copy
			phazu[] copy; List<System.Exception> errors;
			// The entries are copied and cleared under the lock. Callbacks then run without
			// holding it, so they may register or dispose without blocking on this list.
			lock(list) { if (list.Count == 0) return; copy = list.ToArray(); list.Clear(); }
			errors = null;
			foreach (phazu registration in copy)
			{
				try { registration.mbkid(); }
				catch (System.Exception ex)
				{
					// throw keeps the original stack trace. The remaining callbacks in the copy
					// are already off the list, so they never run.
					if (throwOnFirstException) throw;
					errors = errors ?? new System.Collections.Generic.List<System.Exception>(); 
					errors.Add(ex);
				}
			}
			// This is reached only after every callback has run, and it carries each failure in
			// the order it happened. When nothing failed, nothing is thrown.
			if (errors != null) throw new ygwpe(errors);
		}

		private void ThrowIfDisposed()
		{
			if (disposed) throw new System.ObjectDisposedException("CancellationTokenSource");
		}
	}
}
