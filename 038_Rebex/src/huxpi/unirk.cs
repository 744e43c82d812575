using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace huxpi
{
    /// <summary>
    /// Represents thread-local data.
    /// </summary>
    /// <typeparam name="T0">Data type.</typeparam>
    internal class unirk<T0> : IDisposable
    {
        /// <summary>
        /// Builds the cell for a thread that has none yet; called with that thread's key.
        /// </summary>
        private readonly Func<int, unirk<T0>.Cell> factory;
        /// <summary>
        /// Keyed by the current thread's managed id, so a value belongs to the thread that first
        /// read or set it.
        /// </summary>
        private readonly ruuuf<int, unirk<T0>.Cell> values;
        private readonly ConcurrentDictionary<int, Thread> threads = new();
        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="unirk{T}"/> class.
        /// </summary>
        public unirk()
        {
            // Without a factory, a thread's first read stores default(T0).
            factory = (k) => (unirk<T0>.Cell)default(T0);
            this.values = new ruuuf<int, unirk<T0>.Cell>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="unirk{T}"/> class.
        /// </summary>
        /// <param name="valueFactory">The delegate that is invoked to produce the lazily-initialized value when it is needed.</param> 
        public unirk(Func<T0> valueFactory)
        {
            if (valueFactory == null) throw new ArgumentNullException("valueFactory");

            // A factory exception is stored in the cell instead of propagating, so that thread's
            // later reads rethrow the same exception without calling the factory again.
            factory = (k) =>
            {
                try
                {
                    return valueFactory();
                }
                catch (Exception ex)
                {
                    return ex;
                }
            };

            this.values = new ruuuf<int, unirk<T0>.Cell>();
        }

        /// <summary>
        /// Gets or sets the value of this instance for the current thread.
        /// </summary>
        public T0 zkudc
        {
            get
            {
                this.EnsureNotDisposed();

                // The first read on a thread creates and stores its cell; later reads reuse it.
                unirk<T0>.Cell cell = this.values.wtper(CurrentKey(), this.factory);
                return cell.Value;
            }
            set
            {
                this.EnsureNotDisposed();
                // Assigning replaces any stored cell, including one holding a factory exception.
                this.values[CurrentKey()] = value;
            }
        }

        /// <summary>
        /// Gets the values for all instances.
        /// </summary>
        public IList<T0> ojvdj
        {
            get
            {
                this.EnsureNotDisposed();
                // Throws if any thread's cell holds a factory exception.
                return this.values.Values.Select(c => c.Value).ToList();
            }
        }

        /// <summary>
        /// Gets whether this instance has value for the current thread.
        /// </summary>
        public bool lrxev
        {
            get
            {
                this.EnsureNotDisposed();
                return this.values.ContainsKey(CurrentKey());
            }
        }

        /// <summary>
        /// Releases all resources used by this <see cref="unirk{T}"/>.
        /// </summary>
        public void Dispose()
        {
            // A second call does nothing; every other member throws ObjectDisposedException once
            // this flag is set.
            if (this.disposed) return;
            this.avkvt(true);
            this.disposed = true;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the value for this instance.
        /// </summary>
        /// <remarks><para>Does nothing if value for this instance doesn't exist.</para></remarks>
        public void agnia()
        {
            this.EnsureNotDisposed();
            unirk<T0>.Cell cell;
            // Only removes the entry; the next read on this thread runs the factory again.
            this.values.vnsjm(CurrentKey(), out cell);
        }

        /// <summary>
        /// Releases the values for all instances.
        /// </summary>
        public void wrsak()
        {
            this.EnsureNotDisposed();
            this.ClearValues();
        }

        /// <summary>
        /// The finalizer passes false, so stored values are not touched from the finalizer thread.
        /// </summary>
        protected virtual void avkvt(bool disposing)
        {
            if (!disposing) return;
            this.ClearValues();
        }

        private void EnsureNotDisposed()
        {
            if (this.disposed) throw new ObjectDisposedException(this.GetType().FullName);
        }

        /// <summary>
        /// Clears all values.
        /// </summary>
        /// <remarks>
        /// <para><see cref="ClearValues"/> doesn't call <see cref="IDisposable.Dispose()"/> on values,
        /// but only clean list of instances.</para>
        /// </remarks>
        private void ClearValues()
        {
            this.values.Clear();
        }

        /// <summary>
        /// The current thread's managed id; entries left by threads that have ended are dropped
        /// before a thread first uses an id, so a reused id does not serve a dead thread's value.
        /// </summary>
        private int CurrentKey()
        {
            Thread thread = Thread.CurrentThread;
            int key = thread.ManagedThreadId;
            Thread owner;
            if (threads.TryGetValue(key, out owner) && owner == thread)
                return key;

            lock (threads)
            {
                foreach (var pair in threads)
                {
                    if (pair.Value.IsAlive)
                        continue;
                    unirk<T0>.Cell stale;
                    values.vnsjm(pair.Key, out stale);
                    threads.TryRemove(pair.Key, out owner);
                }
                threads[key] = thread;
            }
            return key;
        }

        ~unirk()
        {
            this.avkvt(false);
        }

        /// <summary>
        /// Holds either a value or the exception its factory threw; the implicit conversions let
        /// the factory return either one.
        /// </summary>
        private class Cell
        {
            private T0 value;
            private Exception error;

            public T0 Value
            {
                get
                {
                    // Rethrowing the stored exception resets its stack trace to this point.
                    if (this.Error != null)
                        throw this.Error;

                    return this.value;
                }
                private set
                {
                    this.value = value;
                }
            }

            private Exception Error
            {
                get
                {
                    return this.error;
                }
                set
                {
                    this.error = value;
                }
            }

            public static implicit operator Cell(T0 value)
            {
                return new Cell() { Value = value, };
            }

            public static implicit operator Cell(Exception exception)
            {
                return new Cell() { Error = exception, };
            }
        }
    }
}
