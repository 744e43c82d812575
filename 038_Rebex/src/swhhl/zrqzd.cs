/*
 * A producer/consumer queue. codtk enqueues into a zzbwg and sets a ManualResetEvent, and yvijv
 * calls completion.hfqmj and sets the event. dhzfp yields items to a consumer, blocking on the
 * event while the queue is empty. A consumer stops only when wvkiw is true and the queue is empty.
 * The properties and codtk, yvijv and dhzfp throw ObjectDisposedException after Dispose.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace swhhl
{
    internal class zrqzd<T0> : IDisposable
    {
        // Minimalní shim funkčně ekvivalentní BlockingCollection.

        private const string CompletedMessage = "The collection has been marked as complete with regards to additions.";

        private bool disposed;
        private readonly zzbwg<T0> queue = new zzbwg<T0>();
        private readonly ManualResetEvent signal = new ManualResetEvent(false);
        private readonly uxcgt completion = new uxcgt();

        public zrqzd()
        {
        }

        public int xcksv
        {
            get {
                ThrowIfDisposed();
                return queue.Count;
            }
        }

        public bool wvkiw
        {
            get {
                ThrowIfDisposed();
                return completion.lwrtd;
            }
        }

        public bool gjifp
        {
            get {
                ThrowIfDisposed();
                // True only when adding is marked complete and nothing is left to take; items
                // still queued keep it false.
                return wvkiw && queue.Count == 0;
            }
        }

        public void codtk(T0 item)
        {
            ThrowIfDisposed();
            if (wvkiw)
            {
                throw new InvalidOperationException(CompletedMessage);
            }

            queue.loctu(item);
            signal.Set();
        }

        public void yvijv()
        {
            ThrowIfDisposed();
            completion.hfqmj();
            signal.Set();
        }

        public IEnumerable<T0> dhzfp()
        {
            // Because dhzfp is an iterator, this check runs on the first MoveNext, not when dhzfp
            // is called.
            ThrowIfDisposed();
            try
            {
                while (true)
                {
                    T0 item;
                    if (queue.zaotu(out item))
                    {
                        yield return item;
                        continue;
                    }

                    if (wvkiw)
                    {
                        if (xcksv > 0)
                        {
                            // Mezitím mohly přibýt další položky; zkus je vzít z fronty
                            continue;
                        }
                        // Žádné další prvky; probuď ostatní odebírající, aby také skončili
                        signal.Set();
                        break;
                    }

                    // Ještě nejsou položky; počkej na změnu
                    signal.WaitOne();
                    // The event is manual-reset, so it must be cleared after waking; otherwise
                    // WaitOne would return immediately on every later pass.
                    signal.Reset();
                }
            }
            finally
            {
                // This also runs when a consumer stops enumerating early, so other consumers
                // blocked in WaitOne wake up and check the queue again.
                signal.Set();
            }
        }

        public void Dispose()
        {
            oqztt(true);
            disposed = true;
        }

        protected virtual void oqztt(bool disposing)
        {
            if (disposing)
            {
                signal.Dispose();
            }
        }

        private void ThrowIfDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException("BlockingCollection<T> (shim)");
            }
        }
    }
}
