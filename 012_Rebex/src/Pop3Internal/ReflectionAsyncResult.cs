/*
 * Runs a delegate or a reflected method on a background thread and exposes it through
 * IAsyncResult. StartThread hands Run to a small static pool of reusable threads; without it the
 * wait handle is never set and EndInvoke blocks. Run stores the return value or the unwrapped
 * exception, marks completion, signals the handle and then calls the callback on the worker
 * thread. EndInvoke may be called once; it waits, closes the handle and returns either the result
 * or the exception object itself, so callers must check the returned type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace Pop3Internal
{
    /// <summary>
    /// Provides a mechanism for asynchronously executing a method.
    /// </summary>
    internal class ReflectionAsyncResult : IAsyncResult, IDisposable
    {
		/// <summary>
		/// A worker is idle while its PendingWork is null; all list and PendingWork access happens
		/// under SyncRoot.
		/// </summary>
		private static class WorkerThreadPool
		{
            private class RunnerWorker : IDisposable
            {
                public readonly Thread ThreadHandle;
                public ThreadStart PendingWork;
                public readonly ManualResetEvent WakeEvent;

                public RunnerWorker()
                {
                    this.ThreadHandle = new Thread(WorkerThreadPool.RunnerLoop);
                    this.WakeEvent = new ManualResetEvent(false);

                    // Background threads do not keep the process alive when idle workers are still
                    // waiting.
                    this.ThreadHandle.IsBackground = true;
                    this.ThreadHandle.Name = "Asynchronous method runner";
                }

                public void Dispose()
                {
                    if (this.WakeEvent != null)
                        this.WakeEvent.Close();

                    GC.SuppressFinalize(this);
                }
            }

            private static readonly object SyncRoot = new object();
            private static readonly List<RunnerWorker> Workers = new List<RunnerWorker>();

            /// <summary>
            /// Reuses an idle worker or creates one. The new thread is started inside the lock, so
            /// its FindWorker call blocks until the worker has been added to the list and given its
            /// work.
            /// </summary>
            public static Thread GetRunnerThread(ThreadStart worker)
		    {
                Thread retVal;

                RunnerWorker free;
                lock (SyncRoot)
                {
                    free =
                        FindFreeWorker();

                    if (free == null)
                    {
                        free =
                            new RunnerWorker();

                        Workers.Add(free);

                        free.ThreadHandle.Start();
                    }

                    free.PendingWork =
                        worker;
                    free.WakeEvent.Set();

                    retVal =
                        free.ThreadHandle;
                }

                return retVal;
		    }

            private static RunnerWorker FindWorker(Thread thread)
            {
                RunnerWorker retVal = null;

                lock (SyncRoot)
                {
                    for (int i = 0; i < Workers.Count; i++)
                    {
                        RunnerWorker temp = Workers[i];

                        if (temp.ThreadHandle == Thread.CurrentThread)
                        {
                            retVal = temp;
                            break;
                        }
                    }
                }

                return retVal;
            }

            private static RunnerWorker FindFreeWorker()
            {
                RunnerWorker retVal = null;
                lock (SyncRoot)
                {
                    for (int i = 0; i < Workers.Count; i++)
                    {
                        RunnerWorker temp = Workers[i];

                        if (temp.PendingWork == null)
                        {
                            retVal = temp;
                            break;
                        }
                    }
                }

                return retVal;
            }

            /// <summary>
            /// Each loop waits up to 30 seconds for work. Assigning and retiring both happen under
            /// SyncRoot, so work set just after a timeout is still run rather than lost. A worker
            /// that wakes with no work closes its event, leaves the list and ends its thread.
            /// </summary>
            private static void RunnerLoop()
            {
                RunnerWorker dedicated =
                    FindWorker(Thread.CurrentThread);

                if (dedicated == null)
                    return;

                while (true)
                {
                    dedicated.WakeEvent.WaitOne(30000, false);

                    ThreadStart start;
                    lock (SyncRoot)
                    {
                        start =
                            dedicated.PendingWork;

                        if (start == null)
                        {
                            dedicated.WakeEvent.Close();

                            Workers.Remove(dedicated);

                            break;
                        }
                    }

                    // Runs outside the lock so other callers can assign work to other workers
                    // meanwhile.
                    start();

                    lock (SyncRoot)
                    {
                        dedicated.PendingWork =
                            null;
                        dedicated.WakeEvent.Reset();
                    }
                }
            }
		}

		/// <summary>
		/// For a delegate, the target is the delegate itself and the method is its Invoke. Unlike
		/// the other constructor, this one does not check the parameter count.
		/// </summary>
		public ReflectionAsyncResult(string name, Delegate invoke, AsyncCallback callback, object state, params object[] parameters)
		{
			this.name = name;
			this.method = invoke.GetType().GetMethod("Invoke");
			this.target = invoke;
			this.callback = callback;
			this.state = state;
			this.parameters = parameters;
		}

		public ReflectionAsyncResult(object target, MethodInfo method, AsyncCallback callback, object state, params object[] parameters)
		{
			this.name = method.Name;
			this.method = method;
			this.target = target;
			this.callback = callback;
			this.state = state;
			this.parameters = parameters;

			// Only the argument count is checked; a type mismatch shows up later as an exception
			// stored by Run.
			if (this.method.GetParameters().Length != this.parameters.Length)
				throw new NotSupportedException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Unable to asynchronously call non-existent method {0}.", this.name));
		}

		public void StartThread()
		{
			this.workerThread = WorkerThreadPool.GetRunnerThread(this.Run);
		}

		public object AsyncState
		{
			get
			{
				return this.state;
			}
		}

		public WaitHandle AsyncWaitHandle
		{
			get
			{
				return this.waitHandle;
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
				// CompareExchange with equal values serves as an atomic read of the flag.
				return Interlocked.CompareExchange(ref this.completed, 0, 0) != 0;
			}
		}

		public Thread WorkerThread
		{
			get
			{
				return this.workerThread;
			}
		}

		public bool IsDisposed
		{
			get
			{
				return this.waitHandle == null;
			}
		}

		internal string MethodName
		{
			get
			{
				return this.name;
			}
		}

		public object EndInvoke(object target, MethodInfo method)
		{
			// Checks that this result came from the same method name, return type and target
			// reference.
			if (this.method.Name != method.Name || this.method.ReturnType != method.ReturnType
				|| this.target != target)
				throw new ArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The IAsyncResult object supplied to End{0} was not returned from the corresponding Begin{0} method on this class.", method.Name));

			return EndInvoke();
		}

		public object EndInvoke(object target)
		{
			return this.EndInvoke();
		}

		public object EndInvoke()
		{
			// Sets the ended flag atomically, so a second call throws even when two calls race.
			if (Interlocked.Exchange(ref this.ended, 1) != 0)
				throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "End{0} can only be called once for each asynchronous operation.", this.name));

			if (this.waitHandle != null)
			{
				this.waitHandle.WaitOne();
				this.waitHandle.Close();
			}

			// an exception occurred in the asynchronous method - return it
			if (this.exception != null)
				return this.exception;

			return this.result;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing && !this.IsDisposed)
			{
				this.waitHandle.Close();
				this.waitHandle = null;
			}
		}

		private void Run()
		{
			try
			{
				this.result =
					method.Invoke(target, parameters);
			}
			catch (Exception exc)
			{
				// Reflection wraps exceptions thrown by the invoked method; the inner one is
				// stored so callers see the real error.
				if (exc is TargetInvocationException && exc.InnerException != null)
					this.exception =
						exc.InnerException;
				else
					this.exception =
						exc;
			}
			finally
			{
				// Completion is marked before signaling, so a waiter woken by the handle sees
				// IsCompleted as true.
				Interlocked.Exchange(ref this.completed, 1);
				// The field is read once into a local because Dispose may set it to null
				// concurrently. A handle already closed by EndInvoke or Dispose makes Set throw
				// ObjectDisposedException, which is ignored.
				ManualResetEvent handle = this.waitHandle;
				if (handle != null)
				{
					try
					{
						handle.Set();
					}
					catch (ObjectDisposedException)
					{
					}
				}

				if (this.callback != null)
					this.callback(this);
			}
		}

		private readonly string name;
		private readonly MethodInfo method;
		private readonly object target;
		private readonly AsyncCallback callback;
		private readonly object state;
		private readonly object[] parameters;
		private Thread workerThread;
		private object result;
		private Exception exception;
		/// <summary>
		/// Created unsignaled for both constructors; a null value means the object is disposed.
		/// </summary>
		private ManualResetEvent waitHandle = new ManualResetEvent(false);
		private int completed;
		private int ended;

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
