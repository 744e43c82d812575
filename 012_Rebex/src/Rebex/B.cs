/*
 * Runs a delegate or reflected method on a pooled background thread and exposes it as an
 * IAsyncResult, and also parses POP3 reply lines that hold a number and a second value. A
 * ReflectionAsyncResult is built with its target, method and arguments, and Start hands its Run
 * method to WorkerPool. Run stores the return value or exception, marks completion, signals the
 * wait handle and then calls the callback on the worker thread. End blocks on that handle and may
 * be called once per instance. WorkerPool reuses threads whose Work is null and lets a thread exit
 * after 30 seconds without new work.
 */
using System;

namespace Rebex {
    internal class ReflectionAsyncResult : IAsyncResult, IDisposable {
        private readonly object target;
        private readonly string operationName;
        private readonly System.Reflection.MethodInfo method;
        private readonly object[] arguments;
        private readonly AsyncCallback callback;
        private readonly object state;
        private System.Threading.Thread thread;
        /// <summary>
        /// Return value of the invoked method; it stays null when the method returns void or
        /// throws.
        /// </summary>
        private object result;
        /// <summary>
        /// Set instead of result when the invocation throws; End returns it in place of a result.
        /// </summary>
        private Exception exception;
        /// <summary>
        /// Held as ints so Interlocked can read and set them atomically; 0 means not yet, 1 means
        /// done.
        /// </summary>
        private int completed;
        private int ended;
        /// <summary>
        /// Manual-reset, so once Run sets it every later wait returns at once; it becomes null
        /// after Dispose.
        /// </summary>
        private System.Threading.ManualResetEvent waitHandle = new System.Threading.ManualResetEvent(false);

        public ReflectionAsyncResult(string operationName, Delegate handler, AsyncCallback callback, object state, params object[] arguments) {
            this.operationName = operationName;
            // The method name comes from A.TBB.B(4193) and is looked up on the delegate's runtime
            // type, and the delegate itself becomes the invocation target; unlike the other
            // constructor, the argument count is not checked here.
            this.method = handler.GetType().GetMethod(global::A.TBB.B(4193));
            this.target = handler;
            this.callback = callback;
            this.state = state;
            this.arguments = arguments;
        }

        public ReflectionAsyncResult(object target, System.Reflection.MethodInfo method, AsyncCallback callback, object state, params object[] arguments) {
            this.operationName = method.Name;
            this.method = method;
            this.target = target;
            this.callback = callback;
            this.state = state;
            this.arguments = arguments;
            // Reflection invocation needs exactly one argument per parameter, so a mismatch is
            // rejected here instead of surfacing later on the worker thread.
            if (this.method.GetParameters().Length != this.arguments.Length) {
                throw new NotSupportedException(string.Format(System.Globalization.CultureInfo.InvariantCulture, global::A.TBB.B(4206), this.operationName));
            }
        }

        public object AsyncState {
            get {
                return state;
            }
        }

        public System.Threading.WaitHandle AsyncWaitHandle {
            get {
                return waitHandle;
            }
        }

        public bool CompletedSynchronously {
            get {
                // The work always runs on a pool thread started by Start, so this is constant
                // false.
                return false;
            }
        }

        public bool IsCompleted {
            get {
                // CompareExchange with equal values acts as an atomic read of the flag that Run
                // sets in its finally block.
                return System.Threading.Interlocked.CompareExchange(ref completed, 0, 0) != 0;
            }
        }

        /// <summary>
        /// Pool threads are reused, so once this operation completes the same thread may be running
        /// unrelated work.
        /// </summary>
        public System.Threading.Thread WorkerThread {
            get {
                return thread;
            }
        }

        public bool IsDisposed {
            get {
                return waitHandle == null;
            }
        }

        internal string OperationName {
            get {
                return operationName;
            }
        }

        public void Start() {
            // Must be called before End, or End waits on a handle that nothing will ever set.
            thread = WorkerPool.Start(new System.Threading.ThreadStart(Run));
        }

        public object End(object target, System.Reflection.MethodInfo method) {
            // Rejects ending with a different operation: the method name, return type and target
            // (compared by reference) must all match what this instance was created with.
            if (this.method.Name != method.Name || this.method.ReturnType != method.ReturnType || this.target != target) {
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, global::A.TBB.B(3734), method.Name));
            }
            return End();
        }

        public object End(object target) {
            return End();
        }

        public object End() {
            // Exchange sets the flag and returns its previous value in one atomic step, so only
            // the first End proceeds even if two threads race; every later call throws.
            if (System.Threading.Interlocked.Exchange(ref ended, 1) != 0) {
                throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.InvariantCulture, global::A.TBB.B(4066), operationName));
            }
            if (waitHandle != null) {
                waitHandle.WaitOne();
                waitHandle.Close();
            }
            // A failure is handed back as the return value, not rethrown, so callers must test
            // whether the returned object is an Exception.
            if (exception != null) {
                return exception;
            }
            return result;
        }

        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                if (!IsDisposed) {
                    waitHandle.Close();
                    waitHandle = null;
                }
            }
        }

        private void Run() {
            try {
                try {
                    result = method.Invoke(target, arguments);
                } catch (Exception ex) {
                    // MethodInfo.Invoke wraps exceptions thrown by the called method in
                    // TargetInvocationException, so the inner one is stored; exceptions raised by
                    // reflection itself are stored as they are.
                    if (ex is System.Reflection.TargetInvocationException && ex.InnerException != null) {
                        exception = ex.InnerException;
                    } else {
                        exception = ex;
                    }
                }
            } finally {
                // Completion is flagged before the handle is set, so a thread woken by the handle
                // always sees IsCompleted as true.
                System.Threading.Interlocked.Exchange(ref completed, 1);
                // Copied to a local because Dispose may null the field concurrently; a handle
                // closed in between throws ObjectDisposedException, which is ignored.
                System.Threading.ManualResetEvent handle = waitHandle;
                if (handle != null) {
                    try {
                        handle.Set();
                    } catch (ObjectDisposedException) {
                    }
                }
                // The callback runs on the worker thread after the handle is set, so it can call
                // End without blocking.
                if (callback != null) {
                    callback(this);
                }
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A process-wide list of reusable background threads; a Worker whose Work is null counts
        /// as idle, and Workers and Work are only changed under SyncRoot.
        /// </summary>
        private static class WorkerPool {
            private static readonly object SyncRoot = new object();
            private static readonly System.Collections.Generic.List<Worker> Workers = new System.Collections.Generic.List<Worker>();

            public static System.Threading.Thread Start(System.Threading.ThreadStart work) {
                // The lock is held while a new thread starts, so that thread's WorkerLoop blocks
                // in FindWorker until Work is assigned and Signal is set; FindIdleWorker takes the
                // same lock again, which Monitor allows on the owning thread.
                lock (SyncRoot) {
                    Worker worker = FindIdleWorker();
                    if (worker == null) {
                        worker = new Worker();
                        Workers.Add(worker);
                        // Added to Workers before its thread starts so that FindWorker, running on
                        // the new thread, can locate it.
                        worker.Thread.Start();
                    }
                    worker.Work = work;
                    worker.Signal.Set();
                    return worker.Thread;
                }
            }

            private static Worker FindWorker(System.Threading.Thread thread) {
                Worker found = null;
                lock (SyncRoot) {
                    for (int i = 0; i < Workers.Count; i++) {
                        Worker worker = Workers[i];
                        if (worker.Thread == System.Threading.Thread.CurrentThread) {
                            found = worker;
                            break;
                        }
                    }
                }
                return found;
            }

            private static Worker FindIdleWorker() {
                Worker found = null;
                lock (SyncRoot) {
                    for (int i = 0; i < Workers.Count; i++) {
                        Worker worker = Workers[i];
                        if (worker.Work == null) {
                            found = worker;
                            break;
                        }
                    }
                }
                return found;
            }

            private static void WorkerLoop() {
                Worker worker = FindWorker(System.Threading.Thread.CurrentThread);
                if (worker == null) {
                    return;
                }
                while (true) {
                    // Waits up to 30000 ms; on timeout Work is still null and the thread retires
                    // below. Because Work is checked under the lock, Start either assigns work
                    // before this check or finds the worker already removed.
                    worker.Signal.WaitOne(30000, false);
                    System.Threading.ThreadStart work;
                    lock (SyncRoot) {
                        work = worker.Work;
                        if (work == null) {
                            worker.Signal.Close();
                            Workers.Remove(worker);
                            break;
                        }
                    }
                    // Runs outside the lock so other calls to Start are not held up for the length
                    // of the work.
                    work();
                    lock (SyncRoot) {
                        // Clearing Work marks the worker idle for FindIdleWorker, and resetting
                        // Signal makes the next WaitOne block until Start sets it again.
                        worker.Work = null;
                        worker.Signal.Reset();
                    }
                }
            }

            private class Worker : IDisposable
            {
                public readonly System.Threading.Thread Thread;
                public System.Threading.ThreadStart Work;
                public readonly System.Threading.ManualResetEvent Signal;

                public Worker()
                {
                    Thread = new System.Threading.Thread(WorkerLoop);
                    Signal = new System.Threading.ManualResetEvent(false);
                    // Background threads do not keep the process alive when pooled workers are
                    // still waiting.
                    Thread.IsBackground = true;
                    Thread.Name = global::A.TBB.B(4315);
                }

                public void Dispose()
                {
                    if (Signal != null)
                    {
                        Signal.Close();
                    }
                    GC.SuppressFinalize(this);
                }
            }
        }
    }
}
namespace Rebex.Net {
    /// <summary>
    /// Static helpers only; the private constructor prevents instances.
    /// </summary>
    internal sealed class ResponseParser {
      private ResponseParser() {
      }

      private static System.Text.RegularExpressions.Regex NumberSizeRegex = new System.Text.RegularExpressions.Regex(global::A.TBB.B(10785));
      private static System.Text.RegularExpressions.Regex NumberUniqueIdRegex = new System.Text.RegularExpressions.Regex(global::A.TBB.B(10850));

      /// <summary>
      /// Group 1 of the match becomes the sequence number and group 2 the size, both parsed with
      /// invariant culture; a failed match throws Pop3Exception with ServerProtocolViolation, and a
      /// value out of range for int or long throws OverflowException from Convert.
      /// </summary>
      public static void ParseNumberAndSize(string response, out int number, out long size) {
          System.Text.RegularExpressions.Match match = NumberSizeRegex.Match(response);
          if (!match.Success)
          {
              throw new Pop3Exception(global::A.TBB.B(10720), Pop3ExceptionStatus.ServerProtocolViolation);
          }
          number = Convert.ToInt32(match.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
          size = Convert.ToInt64(match.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Same flow as ParseNumberAndSize, but group 2 is returned unchanged as text.
      /// </summary>
      public static void ParseNumberAndUniqueId(string response, out int number, out string uniqueId) {
          System.Text.RegularExpressions.Match match = NumberUniqueIdRegex.Match(response);
          if (!match.Success)
          {
              throw new Pop3Exception(global::A.TBB.B(10720), Pop3ExceptionStatus.ServerProtocolViolation);
          }
          number = Convert.ToInt32(match.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
          uniqueId = match.Groups[2].Value;
      }
    }
}
