/*
 * Tracks the lifecycle of one object whose type T0 supplies its default name and exception text: a
 * numbered name, counts of reads and sends in progress, and a state that the shutdown and dispose
 * paths move forward under a single async lock. kkkmd and pbrvg run caller-supplied logic through
 * RunShutdownAsync and RunDisposeAsync, then await a completion object that repeated calls also
 * receive. lkqdq and mwmcd let callers reject work after shutdown or dispose. eyvcb and nlwlc give
 * other code the same lock for changes and reads.
 */
using System;
using System.Threading;
using uasit = System.Threading.Tasks.Task;

namespace idwzl
{
	internal class nbyqf<T0> : blkoa
	{
		private static readonly string typeName;

		private static readonly string defaultName;

		/// <summary>
		/// Being static in a generic class, one counter exists per T0, so ids are unique only among
		/// instances with the same T0; the first instance gets 1.
		/// </summary>
		private static int instanceCounter;

		private readonly jizbl<object> disposeCompletion;

		private readonly peoqn stateLock;

		private readonly jizbl<object> shutdownCompletion;

		/// <summary>
		/// Volatile so the unlocked fast-path checks in RunDisposeAsync, RunShutdownAsync, lkqdq
		/// and mwmcd read the latest state.
		/// </summary>
		private volatile veaso state;

		private int readOperationCount;

		private int sendOperationCount;

		private int id;

		private string friendlyName;

		static nbyqf()
		{
			typeName = typeof(T0).Name;
			defaultName = buqhy.hzwmp(bjtie, typeName);
			instanceCounter = 0;
		}

		public nbyqf()
			: this(defaultName, veaso.mcnhk)
		{
		}

		private nbyqf(string p0, veaso p1)
		{
			// default(veaso) is rejected so every instance starts in a named state; the public
			// constructor uses mcnhk, the only state from which shutdown logic runs.
			if (p1 == default(veaso))
			{
				throw new ArgumentException("state");
			}
			lgbjc = Interlocked.Increment(ref instanceCounter);
			// For example, with an empty p0 and id 3, the name is bjtie followed by 3.
			qpumu = (string.IsNullOrEmpty(p0) ? bjtie : p0) + lgbjc;
			state = p1;
			// Created with (1, 1) and used as the one lock around state transitions;
			// RunDisposeAsync disposes it when it finishes.
			stateLock = new peoqn(1, 1);
			shutdownCompletion = new jizbl<object>();
			disposeCompletion = new jizbl<object>();
		}

		public int lgbjc { get { return id; } private set { id = value; } }

		public string qpumu { get { return friendlyName; } private set { friendlyName = value; } }

		public int ugpna
		{
			get
			{
				// CompareExchange with 0 and 0 writes only when the count is already 0, so it
				// returns the current count atomically without changing it.
				return Interlocked.CompareExchange(ref readOperationCount, 0, 0);
			}
		}

		public int ekdqg
		{
			get
			{
				return Interlocked.CompareExchange(ref sendOperationCount, 0, 0);
			}
		}

		internal async uasit afzos()
		{
			await kkkmd(ogjhp.wdidp).ConfigureAwait(false);
		}

		public async System.Threading.Tasks.Task<veaso> nlwlc()
		{
			await stateLock.bydmd().ConfigureAwait(false);
			try
			{
				return state;
			}
			finally
			{
				stateLock.cquyg();
			}
		}

		public int jkdkd()
		{
			return Interlocked.Increment(ref readOperationCount);
		}

		public int qhbuv()
		{
			return Interlocked.Increment(ref sendOperationCount);
		}

		public int qxcbr()
		{
			return Interlocked.Decrement(ref readOperationCount);
		}

		public int pytyp()
		{
			return Interlocked.Decrement(ref sendOperationCount);
		}

		public nbyqf<T0> rbefk(veaso p0)
		{
			// Builds a separate instance in the given state; it takes the next id, so its name is
			// bjtie followed by that id.
			return new nbyqf<T0>(bjtie, p0);
		}

		public async uasit kkkmd(Func<uasit> p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("shutdownLogic");
			}
			// The outer await yields the completion object once the lock is released; awaiting
			// that object then raises any exception RunShutdownAsync stored in it.
			uasit shutdownTask = await RunShutdownAsync(p0).ConfigureAwait(false);
			await shutdownTask.ConfigureAwait(false);
		}

		public async uasit pbrvg(Func<uasit> p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("disposeLogic");
			}
			uasit disposeTask = await RunDisposeAsync(p0).ConfigureAwait(false);
			await disposeTask.ConfigureAwait(false);
		}

		public override string ToString()
		{
			return buqhy.iywkt("Id: {0}, FriendlyName: {1}, ChannelState: {2}, ReadOperationInProgressCount: {3}, SendOperationInProgressCount: {4}", lgbjc, qpumu, state, ugpna, ekdqg);
		}

		public async uasit eyvcb(Action p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("action");
			}
			await stateLock.bydmd().ConfigureAwait(false);
			try
			{
				// Exceptions from the action are swallowed, and the lock is released either way.
				try
				{
					p0();
				}
				catch (Exception)
				{
				}
			}
			finally
			{
				stateLock.cquyg();
			}
		}

		public void lkqdq()
		{
			// Only zorei, the state left after a shutdown call has taken the lock, throws; every
			// other state passes.
			switch (state)
			{
			case veaso.zorei:
				throw new InvalidOperationException(nmsfq);
			default:
				return;
			case veaso.lvcrn:
				return;
			case veaso.ubzwj:
				return;
			}
		}

		public void mwmcd()
		{
			if (state == veaso.lvcrn)
			{
				throw new ObjectDisposedException(typeof(T0).FullName);
			}
		}

		private async System.Threading.Tasks.Task<uasit> RunDisposeAsync(Func<uasit> p0)
		{
			// Unlocked fast path; the state is checked again under the lock because another caller
			// may have finished disposing while this one waited.
			if (state == veaso.lvcrn)
			{
				return disposeCompletion.cuyyz;
			}
			await stateLock.bydmd().ConfigureAwait(false);
			try
			{
				try
				{
					if (state == veaso.lvcrn)
					{
						return disposeCompletion.cuyyz;
					}
					// ifdpz marks the logic as running; exceptions it throws are caught and not
					// put on disposeCompletion.
					SetState(veaso.ifdpz);
					await p0().ConfigureAwait(false);
					return disposeCompletion.cuyyz;
				}
				catch (Exception)
				{
					return disposeCompletion.cuyyz;
				}
			}
			finally
			{
				// The finally runs on every path, so the state ends at lvcrn, the completion gets
				// wuccu(null), and the lock is released and then disposed; later calls rely on the
				// lvcrn fast paths.
				SetState(veaso.lvcrn);
				disposeCompletion.wuccu(null);
				stateLock.cquyg();
				stateLock.Dispose();
			}
		}

		private async System.Threading.Tasks.Task<uasit> RunShutdownAsync(Func<uasit> p0)
		{
			// After dispose the lock is disposed too; the callers ran shutdown before dispose, so
			// a repeated close returns that completion, as a repeated dispose returns its own.
			if (state == veaso.lvcrn)
			{
				return shutdownCompletion.cuyyz;
			}
			await stateLock.bydmd().ConfigureAwait(false);
			try
			{
				try
				{
					// Shutdown logic runs only from mcnhk; any other state faults the completion
					// with an InvalidOperationException unless it has already completed.
					if (state != veaso.mcnhk)
					{
						if (!shutdownCompletion.cuyyz.IsCompleted)
						{
							InvalidOperationException ex = new InvalidOperationException("Unexpected method call.");
							shutdownCompletion.pzovk(ex);
						}
						return shutdownCompletion.cuyyz;
					}
					// Trace: mcnhk becomes ubzwj while p0 runs, then zorei in the finally; a
					// failure in p0 is put on the completion with pzovk before the finally calls
					// wuccu(null).
					SetState(veaso.ubzwj);
					await p0().ConfigureAwait(false);
					return shutdownCompletion.cuyyz;
				}
				catch (Exception exception)
				{
					shutdownCompletion.pzovk(exception);
					return shutdownCompletion.cuyyz;
				}
			}
			finally
			{
				SetState(veaso.zorei);
				shutdownCompletion.wuccu(null);
				stateLock.cquyg();
			}
		}

		private void SetState(veaso p0)
		{
			_ = state;
			state = p0;
		}
	}
}
