/*
 * Dispatches callbacks to the synchronization context captured when the operation is created, so
 * events raised on worker threads can reach the thread that started the operation. Post queues a
 * delegate and returns at once. Call queues it and blocks until the delegate has run, reusing one
 * ManualResetEvent for the wait. PostOperationCompleted delivers the final result and marks the
 * operation completed, after which every Post, Call or completion throws. When there is no
 * context, or only the base SynchronizationContext, delegates run directly on the calling thread.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace Rebex.Threading
{
    internal class AsynchronousOperation : IDisposable
    {
        readonly AsyncOperation _operation;
        /// <summary>
        /// Created by the first blocking Call that needs marshaling, then reset and reused by later
        /// Calls; Dispose closes it.
        /// </summary>
        ManualResetEvent _signal;

        bool _completed;

        internal AsynchronousOperation()
        {
            _operation = AsyncOperationManager.CreateOperation(this);
        }

        /// <summary>
        /// True when no context was captured or only the base SynchronizationContext, whose Post
        /// just queues to the thread pool; delegates then run inline rather than being marshaled.
        /// </summary>
        bool IsDefaultContext
        {
            get
            {
                return _operation.SynchronizationContext == null ||
                       _operation.SynchronizationContext.GetType() == typeof(SynchronizationContext);
            }
        }

        void CheckCompleted()
        {
            if (_completed)
                throw new InvalidOperationException("Operation already completed.");
        }

        #region Threading

        /// <summary>
        /// suppressContext forces inline execution even on a real context. _completed is set only
        /// after dispatch, so if d throws inline the operation is not marked completed.
        /// </summary>
        public void PostOperationCompleted<T>(bool suppressContext, AsyncCompletedDelegate<T> d, T args) where T : AsyncCompletedEventArgs
        {
            CheckCompleted();

            if (suppressContext || IsDefaultContext)
                d(args);
            else
                _operation.PostOperationCompleted(PostOperationCompletedProxy<T>, new object[] { d, args });

            _completed = true;
        }

        /// <summary>
        /// Unpacks the { delegate, args } array built by PostOperationCompleted; the slot order
        /// must match.
        /// </summary>
        static void PostOperationCompletedProxy<T>(object state) where T : AsyncCompletedEventArgs
        {
            var args = (object[])state;
            var d = (AsyncCompletedDelegate<T>)args[0];
            var eArgs = (T)args[1];
            d(eArgs);
        }

        public void Post<T>(CallbackDelegate<T> d, T args) where T : EventArgs
        {
            CheckCompleted();

            if (IsDefaultContext)
            {
                d(args);
                return;
            }

            // The null third slot tells PostProxy that no caller is waiting, so nothing is
            // signaled.
            _operation.Post(PostProxy<T>, new object[] { d, args, null });
        }

        public void Post<T>(EventHandler<T> d, object sender, T args) where T : EventArgs
        {
            CheckCompleted();

            if (IsDefaultContext)
            {
                d(sender, args);
                return;
            }

            _operation.Post(PostEventHandlerProxy<T>, new object[] { d, sender, args, null });
        }

        /// <summary>
        /// Calling this from the context's own thread on a single-threaded context, such as a UI
        /// thread, would wait forever, because the queued delegate cannot run while that thread
        /// blocks.
        /// </summary>
        public void Call<T>(CallbackDelegate<T> d, T args) where T : EventArgs
        {
            CheckCompleted();

            if (IsDefaultContext)
            {
                d(args);
                return;
            }

            // Reset is required because a ManualResetEvent stays set after releasing the previous
            // Call.
            if (_signal == null)
                _signal = new ManualResetEvent(false);
            else
                _signal.Reset();

            _operation.Post(PostProxy<T>, new object[] { d, args, _signal });

            // Blocks the caller until the proxy sets the signal; the proxy sets it even if the
            // callback throws on the context thread.
            _signal.WaitOne();
        }

        public void Call<T>(EventHandler<T> d, object sender, T args) where T : EventArgs
        {
            CheckCompleted();

            if (IsDefaultContext)
            {
                d(sender, args);
                return;
            }

            if (_signal == null)
                _signal = new ManualResetEvent(false);
            else
                _signal.Reset();

            _operation.Post(PostEventHandlerProxy<T>, new object[] { d, sender, args, _signal });

            _signal.WaitOne();
        }

        /// <summary>
        /// Slots are { delegate, args, signal or null }. An exception from the delegate propagates
        /// on the context thread, not to the thread blocked in Call.
        /// </summary>
        static void PostProxy<T>(object state) where T : EventArgs
        {
            var args = (object[])state;
            var d = (CallbackDelegate<T>)args[0];
            var eArgs = (T)args[1];
            var signal = (ManualResetEvent)args[2];
            try
            {
                d(eArgs);
            }
            finally
            {
                if (signal != null)
                    signal.Set();
            }
        }

        /// <summary>
        /// Same as PostProxy but with sender in slot 1, which moves args to slot 2 and the signal
        /// to slot 3.
        /// </summary>
        static void PostEventHandlerProxy<T>(object state) where T : EventArgs
        {
            var args = (object[])state;
            var d = (EventHandler<T>)args[0];
            var sender = args[1];
            var eArgs = (T)args[2];
            var signal = (ManualResetEvent)args[3];

            try
            {
                d(sender, eArgs);
            }
            finally
            {
                if (signal != null)
                    signal.Set();
            }
        }

        #endregion
        #region IDisposable Implementation
        /// <summary>
        /// Closes the event only when called through Dispose. Clearing the field means a later Call
        /// would create a fresh event.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && _signal != null)
                _signal.Close();

            _signal = null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
