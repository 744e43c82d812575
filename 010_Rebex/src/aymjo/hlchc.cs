using System;
using System.Collections.Concurrent;
using System.Threading;

// ReSharper disable once CheckNamespace
namespace aymjo
{
	/// <summary>
	/// Action queue where actions are run by the thread that enters an execution scope.
	/// Plus, another queue with actions that are moved into the first queue when a scope is left.
	/// And there's a mechanism that allows to mark right moment when no new actions arrive anymore.
	/// </summary>
	internal class hlchc : IDisposable
	{
		/// <summary>
		/// Actions run only by a thread that has entered a scope and waited until every other scope
		/// count is released.
		/// </summary>
		private readonly ConcurrentQueue<Action> actions;
		private readonly object syncRoot;
		private readonly ConcurrentQueue<Action> innerActions;
		/// <summary>
		/// Per-thread scope count (piobx is built with a factory per value); Execute releases
		/// exactly this thread's share of enteredCount and takes it back afterwards.
		/// </summary>
		private readonly piobx<int> enteredScopes;
		/// <summary>
		/// Per-thread flag, so only the thread draining the queue sees itself as executing and runs
		/// nested work inline.
		/// </summary>
		private readonly piobx<bool> executing;

		private bool disposed;
		/// <summary>
		/// Total scopes entered across all threads; guarded by syncRoot, and reaching zero is the
		/// signal that wakes waiters.
		/// </summary>
		private int enteredCount;

		/// <summary>
		/// Initializes a new instance of the <see cref="hlchc"/> class.
		/// </summary>
		public hlchc()
		{
			actions = new ConcurrentQueue<Action>();
			innerActions = new ConcurrentQueue<Action>(); 
			enteredCount = 0;
			syncRoot = new object();

			enteredScopes = new piobx<int>(() => 0);
			executing = new piobx<bool>(() => false);
			disposed = false;
		}

		/// <summary>
		/// Approximate number of queued tasks.
		/// </summary>
		public int qaohv
		{
			get
			{
				// Can change right after it is read, since other threads enqueue without any lock.
				return actions.Count;
			}
		}

		/// <summary>
		/// Disposes all resources related to this instance.
		/// </summary>
		public void Dispose()
		{
			// skip if already disposed
			if (disposed)
				return;

			enteredScopes.Dispose();
			executing.Dispose();

			disposed = true;
		}

		/// <summary>
		/// Enqueue action
		/// </summary>
		/// <param name="item"></param>
		public void xcmei(Action item)
		{
			if (item == null)
				throw new ArgumentNullException("item");

			actions.Enqueue(item);
		}

		/// <summary>
		/// Enqueue action into the inner queue. Its actions are moved into the first queue when a scope is left.
		/// </summary>
		/// <param name="action"></param>
		public void ykgqc(Action action)
		{
			// No null check here, unlike xcmei; a null moved into the main queue fails when the
			// drain loop invokes it.
			innerActions.Enqueue(action);
		}

		/// <summary>
		/// Enqueues the <paramref name="action"/> and runs the queue.
		/// When the queue is being executed right now, the action is invoked immediately instead.
		/// </summary>
		/// <param name="action">Action to perform</param>
		/// <param name="runTasksInParentThread">
		/// True to run the action without capturing the current context.
		/// When this parameter is set to false, the current context is captured (if available)
		/// and applied when the action runs.
		/// </param>
		public void fnvow(Action action, bool runTasksInParentThread = false)
		{
			if (action == null)
				throw new ArgumentNullException("action");
			
			// if the queue is being executed right now, do it now
			if (IsExecuting())
			{
				action();
				return;
			}

			// 1) get the context to apply when running the action
			cjutz context = GetContext(runTasksInParentThread);

			// 2) enqueue this action
			EnqueueInContext(action, context);

			// 3) run stuff
			using (nlcft(false))
			{
			}
		}

		/// <summary>
		/// Returns true when the queue is being executed.
		/// </summary>
		/// <returns></returns>
		private bool IsExecuting()
		{
			return executing.qlycu;
		}

		/// <summary>
		/// Enters a new execution scope.
		/// </summary>
		/// <param name="finalizeMRE">
		/// True to move the inner queue into the main queue when entering.
		/// </param>
		public IDisposable nlcft(bool finalizeMRE)
		{
			var workCtx = new ExecutionScope(this);

			// A thread that is already draining only counts the new scope; re-entering Execute
			// there would wait on its own scope.
			if (IsExecuting() == false)
			{
				try
				{
					workCtx.Execute(finalizeMRE);
				}
				catch
				{
					// Undo the Enter done by the constructor so a failed drain does not leave the
					// count raised and block other threads forever.
					workCtx.Dispose();
					throw;
				}
			}

			return workCtx;
		}

		/// <summary>
		/// Enter an execution scope without executing the queue.
		/// </summary>
		public IDisposable fwmer()
		{
			return new ExecutionScope(this);
		}
		
		/// <summary>
		/// Enqueue action that runs inside the provided context.
		/// </summary>
		/// <param name="action"></param>
		/// <param name="context"></param>
		private void EnqueueInContext(Action action, cjutz context)
		{
			xcmei(() =>
				{
					if (context == null)
					{
						action();
						return;
					}

					using (cjutz.qrhdg(context))
					{
						action();
					}
				});
		}

		/// <summary>
		/// Get the current context to capture, or null if none should be captured.
		/// </summary>
		/// <returns></returns>
		private static cjutz GetContext(bool runTasksInParentThread)
		{
			// Context is captured only when asked for and when cjutz reports one.
			if (runTasksInParentThread == false && cjutz.hixab)
				return cjutz.ysbio;

			return null;
		}

		/// <summary>
		/// Increments the counters of entered scopes.
		/// </summary>
		/// <param name="cnt"></param>
		private int Enter(int cnt = 1)
		{
			// Both counters change under one lock so Execute sees enteredCount and this thread's
			// count in step.
			lock (syncRoot)
			{
				// Returns the count before the change, e.g. 2 entered, Enter(3) returns 2 and
				// leaves 5.
				var result = enteredCount;

				// count each entered scope
				enteredCount += cnt;

				// count each entered scope
				enteredScopes.qlycu += cnt;

				return result;
			}
		}

		/// <summary>
		/// Decrements the counters of entered scopes and wakes up the waiting threads
		/// when no scope is entered anymore.
		/// </summary>
		/// <param name="cnt"></param>
		/// <param name="executeRest"></param>
		/// <returns></returns>
		private int Leave(int cnt = 1, bool executeRest = true)
		{
			lock (syncRoot)
			{
				var res = enteredCount;

				// count each left scope
				enteredCount -= cnt;

				// count each left scope
				enteredScopes.qlycu -= cnt;

				// move the inner actions into the main queue
				if (executeRest)
					MoveInnerActions();

				// wake up all threads waiting for no scope to be entered
				// (that would mean all work is done)
				if (enteredCount == 0)
					Monitor.PulseAll(syncRoot);

				return res;
			}
		}

		/// <summary>
		/// Move all inner actions into the main queue.
		/// </summary>
		private void MoveInnerActions()
		{
			Action dirt;
			// Keeps their order in the main queue, after anything already queued.
			while (innerActions.TryDequeue(out dirt))
			{
				actions.Enqueue(dirt);
			}
		}

		/// <summary>
		/// Get count of entered scopes
		/// </summary>
		/// <returns></returns>
		private int GetEnteredCount()
		{
			lock (syncRoot)
			{
				return enteredCount;
			}
		}

		/// <summary>
		/// Switch off executing switch.
		/// </summary>
		private void StopExecuting()
		{
			executing.qlycu = false;
		}

		/// <summary>
		/// Switch on executing switch.
		/// </summary>
		private void StartExecuting()
		{
			executing.qlycu = true;
		}
		
		private class NoOpDisposable : IDisposable
		{
			#region No-Op

			public static IDisposable Instance
			{
				get
				{
					return instance;
				}
			}

			private static readonly NoOpDisposable instance = new NoOpDisposable();

			/// <summary>
			/// No-op disposal
			/// </summary>
			public void Dispose()
			{
			}

			#endregion
		}
		private class ExecutionScope : IDisposable
		{
			private readonly hlchc owner;
			private volatile bool disposed;

			/// <summary>
			/// Initializes a new instance of the <see cref="ExecutionScope"/> class.
			/// </summary>
			/// <param name="owner"></param>
			public ExecutionScope(hlchc owner)
			{
				this.owner = owner;
				owner.Enter();

				disposed = false;
			}

			/// <inheritdoc />
			public void Dispose()
			{
				// skip if already disposed
				if (disposed)
					return;

				// Holding the lock makes the disposed check and Leave a single step against
				// Execute, but two disposers can both pass the first check before one sets the
				// flag.
				lock (owner.syncRoot)
				{
					owner.Leave();

					disposed = true;
				}
			}
			
			public void Execute(bool executeRest)
			{
				// skip if there is nothing to do
				if (IsQueueEmpty())
					return;

				// Monitor.Wait below releases this lock, letting other threads Leave and pulse.
				lock (owner.syncRoot)
				{
					// Drop all of this thread's scopes, not just this one, so the wait does not
					// count this thread's own nested scopes.
					var scopeCount = owner.enteredScopes.qlycu;
					owner.Leave(scopeCount, executeRest);
					try
					{
						var countOfEnteredScopes = owner.GetEnteredCount();
						while (countOfEnteredScopes > 0)
						{
							// Woken by Leave when the total reaches zero; spurious wakes are
							// handled by the recheck.
							Monitor.Wait(owner.syncRoot);

							// skip if there is nothing to do
							if (IsQueueEmpty())
								return;

							countOfEnteredScopes = owner.GetEnteredCount();
						}

						owner.StartExecuting();

						// execute all actions until the queue is empty
						ExecuteQueuedActions();
					}
					finally
					{
						// Take the released scopes back so each later Dispose has a count to
						// decrement.
						owner.Enter(scopeCount);
						owner.StopExecuting();
					}
				}
			}

			/// <summary>
			/// Execute all queued actions.
			/// </summary>
			private void ExecuteQueuedActions()
			{
				Action action;
				// Actions enqueued during the drain are run in the same loop.
				while (owner.actions.TryDequeue(out action))
				{
					action();
				}
			}

			private bool IsQueueEmpty()
			{
				return owner.qaohv == 0;
			}
		}
	}
}
