/*
 * Runs a method or delegate on a background worker thread and exposes the outcome through
 * IAsyncResult, for Begin/End-style calls. Start hands Run to a small pool of reusable runner
 * threads. Run invokes the method and stores either the return value or the unwrapped exception,
 * then marks completion, sets the wait handle and calls the callback. An End method waits on that
 * handle once and returns the stored value; an exception comes back as the result object instead
 * of being thrown.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;

namespace Ftp.Internal
{
	internal class AsyncResult : IAsyncResult
	{
		public AsyncResult(string name, Delegate invoke, AsyncCallback callback, object state, params object[] parameters)
		{
			this._name = name;
			// For a delegate, the target is the delegate itself and the method is its Invoke, so
			// invoking the method runs the delegate.
			this._method = invoke.GetType().GetMethod("Invoke");
			this._target = invoke;
			this._callback = callback;
			this._state = state;
			this._params = parameters;
		}

		public AsyncResult(object target, MethodInfo method, AsyncCallback callback, object state, params object[] parameters)
		{
			this._name = method.Name;
			this._method = method;
			this._target = target;
			this._callback = callback;
			this._state = state;
			this._params = parameters;
			// Only the argument count is checked against the method's parameters.
			if (this._method.GetParameters().Length != this._params.Length)
			{
				throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "Unable to asynchronously call non-existant method {0}.", new object[]
				{
					this._name
				}));
			}
		}

		public void Start()
		{
			this._thread = AsyncResult.OperationRunner.StartOnRunner(new ThreadStart(this.Run));
		}

		private void Run()
		{
			try
			{
				this._result = this._method.Invoke(this._target, this._params);
			}
			catch (Exception ex)
			{
				// Reflection wraps exceptions thrown by the invoked method, so the inner one is
				// kept to report the real failure.
				if (ex is TargetInvocationException && ex.InnerException != null)
				{
					this._error = ex.InnerException;
				}
				else
				{
					this._error = ex;
				}
			}
			finally
			{
				// Completion is published before the event is set and the callback runs, so a
				// callback that reads IsCompleted sees true.
				Interlocked.Exchange(ref this._completed, 1);
				this._resetEvent.Set();
				if (this._callback != null)
				{
					this._callback(this);
				}
			}
		}

		public object EndVerified(object target, MethodInfo method)
		{
			// Matches on method name, return type and target instance, which rejects a result that
			// came from a different Begin call.
			if (this._method.Name != method.Name || this._method.ReturnType != method.ReturnType || this._target != target)
			{
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The IAsyncResult object supplied to End{0} was not returned from the corresponding Begin{0} method on this class.", new object[]
				{
					method.Name
				}));
			}
			return this.WaitForResult();
		}

		public object End(object target)
		{
			return this.WaitForResult();
		}

		public object WaitForResult()
		{
			// The first call flips _closed to 1, and any later call sees 1 and throws, so the wait
			// handle is closed only once.
			if (Interlocked.Exchange(ref this._closed, 1) != 0)
			{
				throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "End{0} can only be called once for each asynchronous operation.", new object[]
				{
					this._name
				}));
			}
			this._resetEvent.WaitOne();
			this._resetEvent.Close();
			if (this._error != null)
			{
				return this._error;
			}
			return this._result;
		}

		internal string OperationName
		{
			get
			{
				return this._name;
			}
		}

		public object AsyncState
		{
			get
			{
				return this._state;
			}
		}

		public WaitHandle AsyncWaitHandle
		{
			get
			{
				return this._resetEvent;
			}
		}

		public bool CompletedSynchronously
		{
			get
			{
				return false;
			}
		}

		public bool IsCompleted
		{
			get
			{
				return Interlocked.CompareExchange(ref this._completed, 0, 0) != 0;
			}
		}

		public Thread WorkerThread
		{
			get
			{
				return this._thread;
			}
		}

		private readonly object _target;

		private readonly string _name;

		private readonly MethodInfo _method;

		private readonly object[] _params;

		private readonly AsyncCallback _callback;

		private readonly object _state;

		private readonly ManualResetEvent _resetEvent = new ManualResetEvent(false);

		private Thread _thread;

		private object _result;

		private Exception _error;

		private int _completed;

		private int _closed;

		/// <summary>
		/// A pool of background threads, each running one operation at a time and exiting after
		/// about 30 seconds idle.
		/// </summary>
		private class OperationRunner
		{
			public static Thread StartOnRunner(ThreadStart operation)
			{
				AsyncResult.OperationRunner.RunnerThread runner;
				lock (AsyncResult.OperationRunner._sync)
				{
					runner = null;
					// Reuses the first idle runner, meaning one whose Operation is null, before
					// creating a new one.
					for (int i = 0; i < AsyncResult.OperationRunner._threads.Count; i++)
					{
						runner = (AsyncResult.OperationRunner.RunnerThread)AsyncResult.OperationRunner._threads[i];
						if (runner.Operation == null)
						{
							break;
						}
						runner = null;
					}
					if (runner == null)
					{
						runner = new AsyncResult.OperationRunner.RunnerThread();
						AsyncResult.OperationRunner._threads.Add(runner);
						// The runner is listed before its thread starts, and RunLoop must take the
						// same lock, so the new thread always finds its own entry.
						runner.Thread.Start();
					}
					runner.Operation = operation;
					runner.Signal.Set();
				}
				return runner.Thread;
			}

			private static void RunLoop()
			{
				AsyncResult.OperationRunner.RunnerThread runner = null;
				lock (AsyncResult.OperationRunner._sync)
				{
					for (int i = 0; i < AsyncResult.OperationRunner._threads.Count; i++)
					{
						runner = (AsyncResult.OperationRunner.RunnerThread)AsyncResult.OperationRunner._threads[i];
						if (runner.Thread == Thread.CurrentThread)
						{
							break;
						}
						runner = null;
					}
				}
				if (runner == null)
				{
					return;
				}
				while (true)
				{
					// If the wait times out with no operation queued, the runner removes itself
					// and the thread ends. An operation assigned just after the timeout is still
					// seen under the lock and run.
					runner.Signal.WaitOne(30000, false);
					ThreadStart operation;
					lock (AsyncResult.OperationRunner._sync)
					{
						operation = runner.Operation;
						if (operation == null)
						{
							runner.Signal.Close();
							AsyncResult.OperationRunner._threads.Remove(runner);
							break;
						}
					}
					operation();
					lock (AsyncResult.OperationRunner._sync)
					{
						// Clearing Operation marks the runner idle for StartOnRunner, and
						// resetting the signal makes the next wait block until new work arrives.
						runner.Operation = null;
						runner.Signal.Reset();
					}
				}
			}

			private static readonly object _sync = new object();

			private static readonly ArrayList _threads = new ArrayList();

			internal class RunnerThread
			{
				public RunnerThread()
				{
					this.Thread = new Thread(new ThreadStart(AsyncResult.OperationRunner.RunLoop));
					this.Signal = new ManualResetEvent(false);
					this.Thread.IsBackground = true;
					this.Thread.Name = "Asynchronous method runner.";
				}

				public readonly Thread Thread;

				public ThreadStart Operation;

				public readonly ManualResetEvent Signal;
			}
		}
	}
}
