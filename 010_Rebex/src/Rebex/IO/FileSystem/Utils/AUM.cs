/*
 * FileOpenResult pairs a success flag with an opened object. SynchronizedDispatcher runs queued
 * actions one batch at a time. _counter counts open locked contexts, and each thread's share of
 * that count is tracked in _defferedActions. A thread drains the queue only once _counter reaches
 * zero; other holders wake it through Monitor.PulseAll. Actions added from inside a running drain
 * run immediately. Deferred actions wait in _storedActions until a locked context is disposed.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using Rebex.IO.FileSystem.Internal;
using Rebex.Utils;

namespace Rebex.IO.FileSystem.Utils
{
	#region internal class FileOpenResult
	internal class FileOpenResult<T>
	{
		private readonly bool _isSuccess;
		private readonly T _openedFileObject;

		public FileOpenResult(bool isSuccess, T session)
		{
			_isSuccess = isSuccess;
			_openedFileObject = session;
		}

		public bool IsSuccess => _isSuccess;

		public T OpenFileSession => _openedFileObject;
	}
	#endregion

	#region internal class SynchronizedDispatcher

	internal class SynchronizedDispatcher : IDisposable
	{
		private readonly ConcurrentQueue<Action> _actions;
		private readonly object _syncObject;
		private readonly ConcurrentQueue<Action> _storedActions;
		/// <summary>
		/// This thread's share of _counter: how many locked contexts it currently holds open.
		/// </summary>
		private readonly ThreadLocalValue<int> _defferedActions;

		/// <summary>
		/// True on a thread while it is draining the queue in CheckAndPerformActions.
		/// </summary>
		private readonly ThreadLocalValue<bool> _isInContext;
		private bool _isDisposed;

		/// <summary>
		/// Number of open LockedAddActionContext instances across all threads. It is read and
		/// changed only under _syncObject.
		/// </summary>
		private int _counter;

		public SynchronizedDispatcher()
		{
			_actions = new ConcurrentQueue<Action>();
			_storedActions = new ConcurrentQueue<Action>();

			_counter = 0;
			_syncObject = new object();
			_defferedActions = new ThreadLocalValue<int>(() => 0);
			_isInContext = new ThreadLocalValue<bool>(() => false);

			_isDisposed = false;
		}

		public int Count => _actions.Count;

		public void Dispose()
		{
			if (_isDisposed)
				return;

			_defferedActions.Dispose();
			_isInContext.Dispose();

			_isDisposed = true;
		}

		public void AddAction(Action item)
		{
			if (item == null)
				throw new ArgumentNullException(nameof(item));

			_actions.Enqueue(item);
		}

		public void AddDeferredAction(Action action)
		{
			_storedActions.Enqueue(action);
		}

		public void AddAction(Action action, bool ignoreContext = false)
		{
			if (action == null)
				throw new ArgumentNullException(nameof(action));

			// Inside a running context the action runs immediately.
			if (IsInContext())
			{
				action();
				return;
			}

			FspOperationContext operationContext = CaptureOperationContext(ignoreContext);

			Enqueue(action, operationContext);

			int deferred = _defferedActions.Value;

			// Removes this thread's own contexts from _counter so the drain below does not wait on
			// itself. Example: the thread holds 1 context, so counter 1 becomes 0. The new context
			// raises it to 1, and the drain drops it to 0, runs the queue and raises it to 1.
			// Dispose brings it back to 0, and Increment(1) restores 1.
			Decrement(deferred, false);

			// Actions are processed serially, but it may happen that the same action adds new action to the collection.
			try
			{
				// The context is only entered and disposed: its constructor and
				// CheckAndPerformActions run the queued actions, and Dispose moves the deferred
				// actions into the queue.
				using (EnterLockedContext())
				{
				}
			}
			finally
			{
				Increment(deferred);
			}
		}

		private bool IsInContext()
		{
			return _isInContext.Value;
		}

		public IDisposable EnterLockedContext()
		{
			var ctx = new LockedAddActionContext(this);

			if (IsInContext() == false)
				ctx.CheckAndPerformActions();

			return ctx;
		}

		public IDisposable EnterAllowedContext()
		{
			return AllowedAddActionContext.Instance;
		}

		private void Enqueue(Action action, FspOperationContext context)
		{
			// Overload resolution picks AddAction(Action), which only enqueues. The wrapper
			// restores the captured FspOperationContext, if any, when the action finally runs.
			AddAction(() =>
			{
				if (context == null)
				{
					action();
				}
				else
				{
					using (FspOperationContext.Enter(context))
					{
						action();
					}
				}
			});
		}

		private static FspOperationContext CaptureOperationContext(bool ignoreContext)
		{
			FspOperationContext result = null;

			// Nothing is captured when ignoreContext is set or when no operation context is
			// active.
			if (!ignoreContext && FspOperationContext.RunningInContext)
			{
				result = FspOperationContext.Current;
			}

			return result;
		}

		private int Increment(int c = 1)
		{
			int result;

			bool lockTaken = false;
			try
			{
				Monitor.Enter(_syncObject, ref lockTaken);

				result = _counter;
				_counter += c;
				_defferedActions.Value += c;
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(_syncObject);
				}
			}

			return result;
		}

		private int Decrement(int c = 1, bool performActions = true)
		{
			int result;

			bool lockTaken = false;
			try
			{
				Monitor.Enter(_syncObject, ref lockTaken);

				result = _counter;
				_counter -= c;
				_defferedActions.Value -= c;

				// Wake up thread.
				if (_counter == 0)
				{
					// Wakes threads waiting in CheckAndPerformActions, which then check the queue
					// again.
					Monitor.PulseAll(_syncObject);
				}

				if (performActions)
				{
					// Deferred actions become runnable only after a context is released.
					MakeDefferedActionsDirentActions();
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(_syncObject);
				}
			}

			return result;
		}

		private void MakeDefferedActionsDirentActions()
		{
			Action stored;

			while (_storedActions.TryDequeue(out stored))
			{
				_actions.Enqueue(stored);
			}
		}

		private int ContextInfo()
		{
			bool lockTaken = false;
			int result;
			try
			{
				Monitor.Enter(_syncObject, ref lockTaken);

				result = _counter;
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(_syncObject);
				}
			}

			return result;
		}

		private void SetNonEntrant()
		{
			_isInContext.Value = false;
		}

		private void MarkWithEnter()
		{
			_isInContext.Value = true;
		}

		#region class LockedAddActionContext / AllowedAddActionContext

		private class AllowedAddActionContext : IDisposable
		{
			public AllowedAddActionContext()
			{
			}

			private static readonly AllowedAddActionContext _instance = new AllowedAddActionContext();

			public static IDisposable Instance
			{
				get { return _instance; }
			}

			public void Dispose()
			{
				// Do nothing, because this is instance of a singleton.
			}
		}

		private class LockedAddActionContext : IDisposable
		{
			private readonly SynchronizedDispatcher _parent;
			private volatile bool _isDisposed;

			public LockedAddActionContext(SynchronizedDispatcher parent)
			{
				_parent = parent;
				// Every context counts as held from construction until Dispose.
				var c = parent.Increment();
				_isDisposed = false;
			}

			public void Dispose()
			{
				if (_isDisposed)
					return;

				bool lockTaken = false;
				try
				{
					Monitor.Enter(_parent._syncObject, ref lockTaken);
					_parent.Decrement();

					_isDisposed = true;
				}
				finally
				{
					if (lockTaken)
					{
						Monitor.Exit(_parent._syncObject);
					}
				}
			}

			public void CheckAndPerformActions()
			{
				// With an empty queue there is nothing to wait for, and the count taken by the
				// constructor is kept.
				if (CheckContextInfo())
					return;

				int c;
				bool lockTaken = false;
				try
				{
					Monitor.Enter(_parent._syncObject, ref lockTaken);

					try
					{
						_parent.Decrement();
						c = _parent.ContextInfo();

						while (c > 0)
						{
							// Wait releases _syncObject until another thread's Decrement pulses.
							// Monitor is reentrant, so the nested Enter calls in Decrement and
							// ContextInfo do not block.
							Monitor.Wait(_parent._syncObject);

							if (CheckContextInfo())
							{
								// Another thread drained the queue, so the count given up above is
								// taken back and this thread leaves.
								var p = _parent.Increment();
								return;
							}

							c = _parent.ContextInfo();
						}

						_parent.MarkWithEnter();

						PerformActions();
						// Restores the count given up before waiting, so Dispose can release it.
						var p1 = _parent.Increment();
					}
					finally
					{
						// Runs even when an action throws, so the thread is never left marked as
						// draining.
						_parent.SetNonEntrant();
					}
				}
				finally
				{
					if (lockTaken)
					{
						Monitor.Exit(_parent._syncObject);
					}
				}
			}

			private void PerformActions()
			{
				Action action;
				while (_parent._actions.TryDequeue(out action))
				{
					action();
				}
			}

			private bool CheckContextInfo()
			{
				return _parent.Count == 0;
			}
		}

		#endregion
	}
	#endregion
}
