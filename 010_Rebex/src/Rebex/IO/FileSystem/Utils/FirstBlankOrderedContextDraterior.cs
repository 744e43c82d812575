using System;
using System.Collections.Concurrent;
using System.Threading;
using Rebex.IO.FileSystem.Internal;
using Rebex.Utils;

namespace Rebex.IO.FileSystem.Utils
{
	/// <summary>
	/// Runs submitted actions in submit order once no other operation is in process.
	/// </summary>
	/// <threadsafety static="true" instance="true"/>
	internal class FirstBlankOrderedContextDraterior : IDisposable
	{
		/// <summary>
		/// Actions moved to the waiting queue when an operation ends.
		/// </summary>
		private readonly ConcurrentQueue<Action> _released;

		/// <summary>
		/// Locks access to counter (and all functions requiring that).
		/// </summary>
		private readonly object _globalLock;

		/// <summary>
		/// Actions to be run, in submit order.
		/// </summary>
		private readonly ConcurrentQueue<Action> _waiting;

		/// <summary>
		/// In process operation counter.
		/// </summary>
		private int _counter;

		private readonly ThreadLocalValue<int> _inProcessCounterGetter;
		private readonly ThreadLocalValue<bool> _inYield;
		private bool _disposed;

		/// <summary>
		/// Creates instance of buffer and initializes things.
		/// </summary>
		public FirstBlankOrderedContextDraterior()
		{
			_waiting = new ConcurrentQueue<Action>();
			_released = new ConcurrentQueue<Action>();
			_counter = 0;
			_globalLock = new object();
			_inProcessCounterGetter = new ThreadLocalValue<int>(() => 0);
			_inYield = new ThreadLocalValue<bool>(() => false);

			_disposed = false;
		}

		/// <summary>
		/// Ordinary actions count.
		/// </summary>
		public int WaitingCount
		{
			get { return _waiting.Count; }
		}

		/// <summary>
		/// Destroys instance and releases objects.
		/// </summary>
		public void Dispose()
		{
			if (_disposed)
				return;

			_inProcessCounterGetter.Dispose();
			_inYield.Dispose();

			_disposed = true;
		}

		/// <summary>
		/// Adds action to the queue of actions to be run.
		/// </summary>
		public void WaitingYield(Action item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}

			_waiting.Enqueue(item);
		}

		/// <summary>
		/// Queues action which is moved to the queue of actions to be run when an operation ends.
		/// </summary>
		/// <param name="item">Action to be queued.</param>
		public void UnorderedYield(Action item)
		{
			_released.Enqueue(item);
		}

		/// <summary>
		/// Queues action and waits until the queued actions are run.
		/// </summary>
		/// <param name="action">Action to be run.</param>
		/// <param name="alwaysContextLess">
		/// If 'action' should always run outside of underlying context.
		/// Applicable is only when current thread runs in context. 
		/// When current thread is not running in context, action runs always outside of context.
		/// </param>
		public void Execute(Action action, bool alwaysContextLess = false)
		{
			if (action == null)
			{
				throw new ArgumentNullException("action");
			}

			// A thread already running queued actions runs nested actions at once; queuing them
			// would wait on itself and deadlock.
			if (IsInYield())
			{
				action();
				return;
			}

			// The caller's operation context is captured now so the action runs in it later on
			// whichever thread drains the queue.
			FspOperationContext context = GetContext(alwaysContextLess);
			EnqueueInContext(action, context);

			// This thread's own in-process operations are subtracted before waiting, otherwise the
			// count would never reach zero and it would wait on itself.
			int inProcess = _inProcessCounterGetter.Value;
			DecProcessed(inProcess, false);
			try
			{
				// Entering and leaving at once is only a way to wait for an empty counter and
				// drain the queue, including this action.
				using (Enter())
				{
				}
			}
			finally
			{
				// Restores this thread's count in the finally, so it is restored even when a
				// queued action throws.
				IncProcessed(inProcess);
			}
		}

		private bool IsInYield()
		{
			return _inYield.Value;
		}

		/// <summary>
		/// Marks an operation in process and runs queued actions unless the current thread already runs them.
		/// </summary>
		public IDisposable Enter()
		{
			var handle = new ProcessingHandle(this);
			if (!IsInYield())
			{
				handle.RunQueued();
			}

			return handle;
		}

		/// <summary>
		/// Marks an operation in process.
		/// </summary>
		public IDisposable EnterWithoutYield()
		{
			var handle = new ProcessingHandle(this);
			return handle;
		}

		private void EnqueueInContext(Action action, FspOperationContext context)
		{
			WaitingYield(() =>
			{
				if (context == null)
				{
					action();
					return;
				}

				using (FspOperationContext.Enter(context))
				{
					action();
				}
			});
		}

		private static FspOperationContext GetContext(bool alwaysContextLess)
		{
			FspOperationContext context = null;
			if (!alwaysContextLess)
			{
				if (FspOperationContext.RunningInContext)
				{
					context = FspOperationContext.Current;
				}
			}

			return context;
		}

		/// <summary>
		/// Increases inprocess counter.
		/// </summary>
		/// <param name="num">Number of started operations.</param>
		private int IncProcessed(int num = 1)
		{
			int ret;
			lock (_globalLock)
			{
				ret = _counter;
				_counter += num;
				// The per-thread count tracks the same changes as the global counter, so Execute
				// knows how many operations this thread holds.
				_inProcessCounterGetter.Value += num;
			}

			return ret;
		}

		/// <summary>
		/// Decreases inprocess counter and wakes up waiting threads if counter is 0.
		/// </summary>
		/// <param name="num">Number of ended operations.</param>
		/// <param name="dequeueQueuedActions">If released actions should be moved to the waiting queue.</param>
		private int DecProcessed(int num = 1, bool dequeueQueuedActions = true)
		{
			int ret;
			lock (_globalLock)
			{
				ret = _counter;
				_counter -= num;
				_inProcessCounterGetter.Value -= num;
				if (_counter == 0)
				{
					// Waiters in RunQueued wake only at zero; they then recheck the queue and the
					// counter.
					Monitor.PulseAll(_globalLock);
				}

				if (dequeueQueuedActions)
				{
					// Released actions become runnable only when an operation ends, which puts
					// them after the actions already waiting.
					DequeueQueuedActions();
				}
			}

			return ret;
		}

		private void DequeueQueuedActions()
		{
			Action itemToRun;
			while (_released.TryDequeue(out itemToRun))
			{
				_waiting.Enqueue(itemToRun);
			}
		}

		/// <summary>
		/// In process operation counter.
		/// </summary>
		private int GetInProcessCount()
		{
			lock (_globalLock)
			{
				return _counter;
			}
		}

		/// <summary>
		/// Invalidates yield state
		/// </summary>
		private void OnYieldFinished()
		{
			_inYield.Value = false;
		}

		/// <summary>
		/// Marks current thread as running the queued actions.
		/// </summary>
		private void Yield()
		{
			_inYield.Value = true;
		}

		private class NullDisposable : IDisposable
		{
			private static readonly NullDisposable _instance = new NullDisposable();

			public static IDisposable Instance
			{
				get { return _instance; }
			}

			public void Dispose()
			{
			}
		}

		private class ProcessingHandle : IDisposable
		{
			private readonly FirstBlankOrderedContextDraterior _owner;
			private volatile bool _disposed;

			public ProcessingHandle(FirstBlankOrderedContextDraterior owner)
			{
				_owner = owner;
				_owner.IncProcessed(1);
				_disposed = false;
			}

			/// <summary>
			/// The volatile flag makes a second Dispose a no-op, so the counter is never
			/// decremented twice for one handle.
			/// </summary>
			public void Dispose()
			{
				if (_disposed)
					return;

				lock (_owner._globalLock)
				{
					_owner.DecProcessed(1, true);
					_disposed = true;
				}
			}

			/// <summary>
			/// Waits until no other operation is in process and runs the queued actions.
			/// </summary>
			public void RunQueued()
			{
				if (IsQueueEmpty())
					return;

				lock (_owner._globalLock)
				{
					try
					{
						// The handle's own increment is dropped while waiting; otherwise the
						// counter could never fall to zero.
						_owner.DecProcessed(1, true);
						int inProcess = _owner.GetInProcessCount();
						while (inProcess > 0)
						{
							Monitor.Wait(_owner._globalLock);
							// Another thread drained the queue while this one waited, so it
							// restores its count and returns.
							if (IsQueueEmpty())
							{
								_owner.IncProcessed(1);
								return;
							}

							inProcess = _owner.GetInProcessCount();
						}

						// The yield flag must be set before running actions so nested Execute and
						// Enter calls on this thread run inline instead of waiting.
						_owner.Yield();
						RunActions();
						// The count is restored only after the actions run; if an action throws,
						// the count stays lower and the caller's later Dispose lowers it again.
						_owner.IncProcessed(1);
					}
					finally
					{
						_owner.OnYieldFinished();
					}
				}
			}

			private void RunActions()
			{
				Action action;
				while (_owner._waiting.TryDequeue(out action))
				{
					action();
				}
			}

			private bool IsQueueEmpty()
			{
				return _owner.WaitingCount == 0;
			}
		}
	}
}
