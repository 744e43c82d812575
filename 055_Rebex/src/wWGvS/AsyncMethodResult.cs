/*
 * Runs a method or delegate on a background thread and exposes the run as an IAsyncResult for
 * Begin/End style calls. Start hands the work to a small private pool of reusable background
 * threads. The worker invokes the method through reflection and stores the return value or the
 * unwrapped exception. It then marks the operation complete, signals the wait handle and calls the
 * callback. End waits on that handle, closes it, and returns either the result or the exception
 * object. End may be called only once per instance.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Collections.Generic;
using System.Globalization;

namespace wWGvS {

    // An IAsyncResult implementation that does not use ThreadPool.
    class AsyncMethodResult : IAsyncResult, IDisposable {

        /// <summary>
        /// The instance passed to MethodInfo.Invoke. For the delegate constructor this is the
        /// delegate itself, and _method is its Invoke method.
        /// </summary>
        private readonly object _target;
        private readonly string _name;
        private readonly MethodInfo _method;
        private readonly object[] _params;
        private readonly AsyncCallback _callback;
        private readonly object _state;
        private Thread _thread;
        private object _result;
        private Exception _error;
        /// <summary>
        /// _completed and _closed are 0/1 flags accessed through Interlocked, because the worker
        /// thread and the caller of End touch them from different threads.
        /// </summary>
        private int _completed;
        private int _closed;

        /// <summary>
        /// A manual-reset event stays signalled once the worker sets it, so a waiter that arrives
        /// later does not block. It is null after Dispose.
        /// </summary>
        private ManualResetEvent _resetEvent = new ManualResetEvent(false);

        public AsyncMethodResult(string name, Delegate invoke, AsyncCallback callback, object state, params object[] parameters) {
            _name = name;
            // A delegate type's Invoke method has the delegate's own parameters, so invoking it on
            // the delegate calls the delegate.
            _method = invoke.GetType().GetMethod("Invoke");
            _target = invoke;
            _callback = callback;
            _state = state;
            _params = parameters;
        }

        public AsyncMethodResult(
            object target, MethodInfo method, AsyncCallback callback,
            object state, params object[] parameters) {

            _name = method.Name;
            _method = method;
            _target = target;
            _callback = callback;
            _state = state;
            _params = parameters;

            // Only the number of parameters is checked. A type mismatch surfaces later, when
            // Invoke throws inside OnProcess and the exception is stored as the error.
            if (_method.GetParameters().Length != _params.Length) {
                // bad parameters
                var invariantCulture = CultureInfo.InvariantCulture;
                string message = "Unable to asynchronously call non-existent method {0}.";
                throw new NotSupportedException(string.Format(invariantCulture, message, _name));
            }
        }

        public object AsyncState {
            get { return _state; }
        }

        public WaitHandle AsyncWaitHandle {
            get { return _resetEvent; }
        }

        public bool CompletedSynchronously {
            get { return false; }
        }

        public bool IsCompleted {
            get {
                // CompareExchange with equal values is an atomic read of the flag that OnProcess
                // sets.
                var result = Interlocked.CompareExchange(ref _completed, 0, 0);
                return result != 0;
            }
        }

        public Thread WorkerThread {
            get { return _thread; }
        }

        // True if the object is disposed
        public bool IsDisposed {
            get { return _resetEvent == null; }
        }

        // Gets the operation name.
        internal string Name { get { return _name; } }

        // Starts the asynchronous process.
        public void Start() {
            // Returns at once. The thread returned is a pool worker, which may run other
            // operations after this one finishes.
            _thread = ThreadRunner.Run(OnProcess);
        }

        // Ends the operation.
        public object End(object target, MethodInfo method) {

            // The method name, return type and target must match those given at construction. The
            // target is compared by reference.
            if (_method.Name != method.Name || _method.ReturnType != method.ReturnType || _target != target) {
                var invariantCulture = CultureInfo.InvariantCulture;
                string message = "The IAsyncResult object supplied to End{0} was not returned from the corresponding Begin{0} method on this class.";
                throw new ArgumentException(string.Format(invariantCulture, message, method.Name));
            }
            return End();
        }

        // Ends the operation without target validation.
        public object End(object target) {
            return End();
        }

        // Ends the operation.
        public object End() {
            // Exchange sets the flag and returns its old value in one step, so a second End
            // throws, even if it comes from another thread.
            if (Interlocked.Exchange(ref _closed, 1) != 0) {
                var invariantCulture = CultureInfo.InvariantCulture;
                string message = "End{0} can only be called once for each asynchronous operation.";
                throw new InvalidOperationException(string.Format(invariantCulture, message, _name));
            }

            // If Dispose already ran, the handle is null and End returns without waiting.
            if (_resetEvent != null) {
                _resetEvent.WaitOne();
                _resetEvent.Close();
            }

            // A failure is returned as the Exception object itself rather than thrown, so callers
            // must check the type of the result.
            if (_error != null)
                return _error;

            return _result;
        }

        // Releases resources used by this object.
        protected virtual void Dispose(bool disposing) {
            // Repeated calls do nothing more: the handle is closed once and then set to null.
            if (disposing && !IsDisposed) {
                _resetEvent.Close();
                _resetEvent = null;
            }
        }

        // Thread process.
        private void OnProcess() {
            try {
                // MethodInfo.Invoke wraps anything the target throws in TargetInvocationException.
                // The catch unwraps it so that _error holds the exception the method actually
                // threw.
                _result = _method.Invoke(_target, _params);
            } catch (Exception e) {
                if (e is TargetInvocationException && e.InnerException != null)
                    _error = e.InnerException;
                else
                    _error = e;
            } finally {
                // Completion is flagged before the handle is set, and the callback runs last. A
                // woken waiter or the callback therefore sees IsCompleted as true and can call End
                // without blocking.
                Interlocked.Exchange(ref _completed, 1);
                _resetEvent.Set();
                if (_callback != null)
                    _callback(this);
            }
        }

        // Disposes the object
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #region Thread pool

        /// <summary>
        /// Workers are kept in _threads under _sync. A worker whose Operation is null is idle and
        /// can take new work. An idle worker that waits 30 seconds without receiving work removes
        /// itself and its thread ends.
        /// </summary>
        private static class ThreadRunner {

            private static readonly object _sync = new object();
            private static readonly List<Worker> _threads = new List<Worker>();

            public static Thread Run(ThreadStart operation) {

                Worker thread;
                // Finding an idle worker and assigning its operation happen under one lock, so two
                // callers cannot claim the same worker.
                lock (_sync) {
                    thread = FindIdle();
                    if (thread == null) {
                        thread = new Worker();

                        _threads.Add(thread);
                        // The worker is added to the list before its thread starts, so WorkerLoop
                        // can find its own entry.
                        thread.Thread.Start();
                    }
                    thread.Operation = operation;
                    // Setting the event wakes the worker. A new worker that has not yet reached
                    // WaitOne finds the event already set and does not miss the work.
                    thread.Signal.Set();
                    return thread.Thread;
                }
            }

            private static Worker FindByThread(Thread thread) {
                Worker result = null;
                lock (_sync) {
                    for (int i = 0; i < _threads.Count; i++) {
                        var service = _threads[i];
                        if (service.Thread == Thread.CurrentThread) {
                            result = service;
                            break;
                        }
                    }
                }
                return result;
            }

            private static Worker FindIdle() {
                Worker result = null;
                lock (_sync) {
                    for (int i = 0; i < _threads.Count; i++) {
                        var thread = _threads[i];
                        // A null Operation marks a worker that is not running anything.
                        if (thread.Operation == null) {
                            result = thread;
                            break;
                        }
                    }
                }
                return result;
            }

            private static void WorkerLoop() {
                var thread = FindByThread(Thread.CurrentThread);
                if (thread == null)
                    return;
                while (true) {
                    // The return value of WaitOne is ignored; the Operation check below decides
                    // whether there is work.
                    thread.Signal.WaitOne(30000, false);

                    ThreadStart operation;
                    lock (_sync) {
                        operation = thread.Operation;
                        // No work after the wait, so the worker closes its event and leaves the
                        // list. This is checked under the lock so that Run cannot assign work to
                        // the worker at the same moment.
                        if (operation == null) {
                            thread.Signal.Close();
                            _threads.Remove(thread);
                            break;
                        }
                    }

                    // The operation runs outside the lock, so Run and other workers are not held
                    // up while it executes.
                    operation();

                    lock (_sync) {
                        // Clearing Operation makes the worker idle again. Resetting the event
                        // makes the next WaitOne block until Run signals it.
                        thread.Operation = null;
                        thread.Signal.Reset();
                    }
                }
            }

            private class Worker : IDisposable {
                public readonly Thread Thread;
                public ThreadStart Operation;
                public readonly ManualResetEvent Signal;

                public Worker() {
                    Thread = new Thread(WorkerLoop);
                    Signal = new ManualResetEvent(false);
                    // Background threads do not keep the process alive.
                    Thread.IsBackground = true;
                    Thread.Name = "Asynchronous method runner";
                }

                public void Dispose() {
                    if (Signal != null)
                        Signal.Close();
                    GC.SuppressFinalize(this);
                }
            }
        }
        #endregion
    }
}
