using plktc = System.AggregateException;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace idwzl
{
    /// <summary>
    /// Signals to a <see cref="T:idwzl.hyohg"/> that it should be canceled.
    /// </summary>
    [DebuggerStepThrough]
    internal class uauzs : IDisposable
    {
        // static sentinel marking that the registered callbacks have already been run.
        private static readonly List<spnbm> callbacksRunSentinel = new List<spnbm>();
        /// <summary>
        /// The field is null until the first registration. It holds callbacksRunSentinel once the
        /// callbacks have been taken for execution, and is never reset after that.
        /// </summary>
        private List<spnbm> registeredCallbacks;

        // The current state of this CTS.
        private volatile bool canceled;
        private bool disposed;
        private IEnumerable<spnbm> linkedRegistrations;

        public uauzs()
        {
            disposed = false;
            linkedRegistrations = Enumerable.Empty<spnbm>();
        }

        /// <summary>
        /// Gets whether cancellation has been requested for this <see cref="T:idwzl.uauzs"/>.
        /// </summary>
        /// <value>Whether cancellation has been requested for this <see cref="T:idwzl.uauzs"/>.</value>
        /// <remarks>
        /// <para>
        /// <see cref="P:idwzl.uauzs.dvkbq">IsCancellationRequested</see> will return true after
        /// <see cref="M:idwzl.uauzs.pmcru">Cancel</see>
        /// has been called on the <see cref="T:idwzl.uauzs"/>.
        /// </para>
        /// <para>
        /// When this property is true, it is guaranteed that the <see cref="P:idwzl.uauzs.tkulg"/>'s
        /// <see cref="P:idwzl.hyohg.uvmpd">IsCancellationRequested</see> property
        /// will also be true.
        /// </para>
        /// </remarks>
        public bool dvkbq
        {
            get { return canceled; }
        }

        /// <summary>
        /// Gets the <see cref="T:idwzl.hyohg"/> associated with this <see
        /// cref="T:idwzl.uauzs"/>.
        /// </summary>
        /// <remarks>
        /// The token remains the property of the <see cref="T:idwzl.uauzs"/>, and should not be disposed by the caller.
        /// </remarks>
        public hyohg tkulg
        {
            get
            {
                ThrowIfDisposed();
                return new hyohg(this);
            }
        }

        /// <summary>
        /// Communicates a request for cancellation.
        /// </summary>        
        /// <remarks>
        /// Associated <see cref="T:idwzl.hyohg">CancellationToken</see>
        /// will be notified of the cancellation and will transition to a state where            
        /// <see cref="P:idwzl.hyohg.uvmpd">IsCancellationRequested</see> returns true.
        /// Any callbacks or cancelable operations
        /// registered with the <see cref="T:idwzl.hyohg">CancellationToken</see>  will be executed.
        /// </remarks>
        /// <exception cref="T:idwzl.plktc">An aggregate exception containing all the exceptions thrown
        /// by the registered callbacks on the associated <see cref="T:idwzl.hyohg">CancellationToken</see>.
        /// </exception>
        /// <exception cref="T:System.ObjectDisposedException">The exception thrown when this <see
        /// cref="T:idwzl.uauzs"/> has been disposed.</exception>
        public void pmcru()
        {
            qcamm(false);
        }

        /// <summary>
        /// Communicates a request for cancellation.
        /// </summary>        
        /// <remarks>
        /// Associated <see cref="T:idwzl.hyohg">CancellationToken</see>
        /// will be notified of the cancellation and will transition to a state where            
        /// <see cref="P:idwzl.hyohg.uvmpd">IsCancellationRequested</see> returns true.
        /// Any callbacks or cancelable operations
        /// registered with the <see cref="T:idwzl.hyohg">CancellationToken</see>  will be executed.
        /// </remarks>
        /// <param name="throwOnFirstException">Specifies whether exceptions should immediately propagate.</param>
        /// <exception cref="T:idwzl.plktc">An aggregate exception containing all the exceptions thrown
        /// by the registered callbacks on the associated <see cref="T:idwzl.hyohg">CancellationToken</see>.
        /// </exception>
        /// <exception cref="T:System.ObjectDisposedException">This <see cref="T:idwzl.uauzs"/> has been
        /// disposed.</exception>
        public void qcamm(bool throwOnFirstException)
        {
            ThrowIfDisposed();
            // The flag is set before the callbacks run, so any Register that races with this call
            // sees it and invokes its callback itself.
            canceled = true;
            ExecuteCallbacks(throwOnFirstException);
        }

        /// <summary>
        /// Releases the resources used by this <see cref="T:idwzl.uauzs" />.
        /// </summary>
        /// <remarks>
        /// This method is not thread-safe for any other concurrent calls.
        /// </remarks>
        public void Dispose()
        {
            // Later calls do nothing, so Dispose can be called more than once.
            if (disposed)
            {
                return;
            }

            // The links to parent tokens are detached first, so a parent canceled later no longer
            // calls pmcru on this disposed source. That call would throw ObjectDisposedException.
            var linkingRegistrations = linkedRegistrations;
            linkedRegistrations = Enumerable.Empty<spnbm>();
            foreach (var linkingRegistration in linkingRegistrations)
            {
                linkingRegistration.Dispose();
            }

            {
                // Empty the callback list to release memory.
                // Guard against ODE and NRE because of potential Cancel/Dispose race condition.
                var callbacks = registeredCallbacks;
                // The shared sentinel must never be locked or cleared. It stands for every source
                // whose callbacks have already run.
                if ((object) callbacks != null && !ReferenceEquals(callbacks, callbacksRunSentinel))
                {
                    lock (callbacks)
                    {
                        callbacks.Clear();
                    }
                }

                disposed = true;
            }
        }

        /// <summary>
        /// Creates a <see cref="T:idwzl.uauzs"/> that will be in the canceled state
        /// when any of the source tokens are in the canceled state.
        /// </summary>
        /// <param name="tokens">The <see cref="T:idwzl.hyohg"/> instances to observe.</param>
        /// <returns>A <see cref="T:idwzl.uauzs"/> that is linked
        /// to the source tokens.</returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="tokens"/> is null.</exception>
        /// <exception cref="T:System.ArgumentException"><paramref name="tokens"/> is empty.</exception>
        public static uauzs smutt(params hyohg[] tokens)
        {
            // The helper carries Source into Link, which Select calls for each token.
            var result = new LinkedTokenHelper();
            if (tokens == null)
            {
                throw new ArgumentNullException("tokens");
            }

            // An empty array is rejected because the result could never be canceled through a
            // link.
            if (tokens.Length == 0)
            {
                throw new ArgumentException("tokens");
            }

            result.Source = new uauzs();
            // ToArray forces every registration now. A lazy Select would not register anything
            // until Dispose enumerated it. If a token is already canceled, bgxvq runs CancelSource
            // at once, so the result comes back already canceled.
            result.Source.linkedRegistrations = tokens.Select(result.Link).ToArray();
            return result.Source;
        }

        internal spnbm owenc(System.Action callback)
        {
            return Register(callback, null, null);
        }

        internal spnbm ebfnn(System.Action<object> callback, object state)
        {
            return Register(null, callback, state);
        }

        internal void wnpex(spnbm registration)
        {
            // The CompareExchange with null and null only reads the field atomically and never
            // changes it.
            var registeredCallbacksLists = Interlocked.CompareExchange(ref registeredCallbacks, null, null);
            // If the list is missing, or already taken for execution, the callback has run or is
            // running, and there is nothing to remove.
            if ((object) registeredCallbacksLists != null && !ReferenceEquals(registeredCallbacksLists, callbacksRunSentinel))
            {
                lock (registeredCallbacksLists)
                {
                    registeredCallbacksLists.Remove(registration);
                }
            }
        }

        #region Helpers

        private spnbm Register(System.Action callback, Action<object> callbackWithState, object stateForCallback)
        {
            // Fast path: once canceled, the callback runs synchronously on the registering thread
            // and is not stored.
            if (canceled)
            {
                InvokeCallback(callback, callbackWithState, stateForCallback);
                return default(spnbm);
            }

            List<spnbm> registeredCallbacksList = null;
            {
                // Two threads may both create a list, but only the first CompareExchange is
                // stored. Both then use the stored list.
                if ((object) registeredCallbacks == null)
                {
                    Interlocked.CompareExchange(
                        ref registeredCallbacks,
                        new List<spnbm>(),
                        null);
                }

                registeredCallbacksList = Interlocked.CompareExchange(
                    ref registeredCallbacks,
                    null,
                    null);
                // ExecuteCallbacks has already taken the list, so adding to it would mean the
                // callback never runs. It is invoked right away instead.
                if (ReferenceEquals(registeredCallbacksList, callbacksRunSentinel))
                {
                    InvokeCallback(callback, callbackWithState, stateForCallback);
                    return default(spnbm);
                }

                var registration = callback != null
                                       ? new spnbm(callback, this)
                                       : new spnbm(callbackWithState, stateForCallback, this);

                lock (registeredCallbacksList)
                {
                    registeredCallbacksList.Add(registration);
                }

                // Cancel may have set the flag after the first check. If the item is still in the
                // list, ExecuteCallbacks has not taken it, so it is removed and run here. If it is
                // gone, ExecuteCallbacks has taken it and will run it. Either way it runs exactly
                // once.
                if (canceled)
                {
                    bool deregisterItemRequired = false;
                    lock (registeredCallbacksList)
                    {
                        if (registeredCallbacksList.Contains(registration))
                        {
                            registeredCallbacksList.Remove(registration);
                            deregisterItemRequired = true;
                        }
                    }

                    if (deregisterItemRequired)
                    {
                        // Dispose removes the registration from the list again, which is harmless
                        // because it is already gone.
                        registration.Dispose();
                        InvokeCallback(callback, callbackWithState, stateForCallback);
                        return default(spnbm);
                    }
                }

                return registration;
            }
        }

        private static void InvokeCallback(System.Action callback, System.Action<object> callbackWithState, object stateForCallback)
        {
            // If not null, execute the pre-registered callback
            // else execute the callback with state
            if (callback != null)
            {
                callback();
            }
            else
            {
                callbackWithState(stateForCallback);
            }
        }

        private void ExecuteCallbacks(bool throwOnFirstException)
        {
            // The CAS loop swaps the sentinel in atomically. A second Cancel finds the sentinel
            // already in place and returns, so callbacks never run twice.
            var currentCallbackList = registeredCallbacks;

            List<spnbm> registeredCallbacksList;
            do
            {
                registeredCallbacksList = currentCallbackList;
                currentCallbackList = Interlocked.CompareExchange(
                    ref registeredCallbacks,
                    callbacksRunSentinel,
                    registeredCallbacksList);
            } while (ReferenceEquals(currentCallbackList, registeredCallbacksList) == false);

            if ((object) registeredCallbacksList == null || ReferenceEquals(registeredCallbacksList, callbacksRunSentinel))
            {
                return;
            }

            spnbm[] callbacks;
            // The list is copied and cleared under the lock, and callbacks run outside it, so a
            // callback may register or dispose without deadlocking.
            lock (registeredCallbacksList)
            {
                if (registeredCallbacksList.Count == 0)
                {
                    return;
                }

                callbacks = registeredCallbacksList.ToArray();
                registeredCallbacksList.Clear();
            }

            List<Exception> exceptionList = null;

            foreach (var callback in callbacks)
            {
                try
                {
                    callback.lyjvc();
                }
                catch (Exception ex)
                {
                    // When throwOnFirstException is true, the remaining callbacks are never run
                    // and are lost, because the list was already cleared.
                    if (throwOnFirstException) throw;

                    exceptionList = exceptionList ?? new List<Exception>();
                    exceptionList.Add(ex);
                }
            }

            // Otherwise every callback runs, and all failures are reported together in one plktc
            // after the loop.
            if ((object) exceptionList != null) throw new plktc(exceptionList);
        }

        private void ThrowIfDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException("CancellationTokenSource");
            }
        }

        private sealed class LinkedTokenHelper
        {
            public uauzs Source;
            /// <summary>
            /// The static delegate is created lazily and not under a lock. A race only produces an
            /// equivalent delegate.
            /// </summary>
            private static Action<object> cancelCallback;

            public LinkedTokenHelper()
            {
            }

            public spnbm Link(hyohg token)
            {
                if ((object) cancelCallback == null)
                {
                    cancelCallback = CancelSource;
                }

                // Source is passed as state so the shared static delegate captures nothing. When
                // the parent token is canceled, this source is canceled too.
                return token.bgxvq(cancelCallback, Source);
            }

            private static void CancelSource(object s)
            {
                ((uauzs) s).pmcru();
            }
        }

        #endregion
    }
}
