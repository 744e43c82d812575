/*
 * Every public member except Dispose throws ObjectDisposedException once the object is disposed.
 * All except trtov and vqcbp then find the caller's key through CurrentKey and use the sdspc map
 * of Holder entries. Reads pass the stored factory to values.bplhk. A factory that throws is
 * captured in a Holder whose Value rethrows the exception each time it is read, and reads through
 * trtov do the same. Dispose clears the map once; the finalizer clears nothing.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace idwzl {
/// <summary>
/// Keeps one value per thread, keyed by the thread's managed id, and lets trtov
/// enumerate every thread's value.
/// </summary>
internal class evvqd<T0> : IDisposable
{
    /// <summary>
    /// Passed to values.bplhk on every read; both constructors build it so that it ignores its int
    /// argument.
    /// </summary>
    private readonly Func<int, Holder> valueFactory;
    private readonly sdspc<int, Holder> values;
    /// <summary>
    /// Records which Thread object owns each id, so that CurrentKey can tell when an id has been
    /// reused.
    /// </summary>
    private readonly ConcurrentDictionary<int, Thread> threads = new();
    private bool disposed;

    public evvqd()
    {
        this.valueFactory = CreateDefault;
        this.values = new sdspc<int, Holder>();
    }

    public evvqd(Func<T0> valueFactory)
    {
        if (valueFactory == null)
        {
            throw new ArgumentNullException("valueFactory");
        }
        // Catches a factory exception and returns it through the implicit Exception-to-Holder
        // conversion, so it does not escape bplhk and is raised later by Holder.Value instead.
        this.valueFactory = delegate(int threadKey)
        {
            try
            {
                return valueFactory();
            }
            catch (Exception exception)
            {
                return exception;
            }
        };
        this.values = new sdspc<int, Holder>();
    }

    public T0 vvvyw
    {
        get
        {
            this.ThrowIfDisposed();
            Holder holder = this.values.bplhk(CurrentKey(), this.valueFactory);
            return holder.Value;
        }
        set
        {
            this.ThrowIfDisposed();
            // The implicit T0-to-Holder conversion builds a new Holder, so setting a value also
            // replaces a stored factory error.
            this.values[CurrentKey()] = value;
        }
    }

    public System.Collections.Generic.IList<T0> trtov
    {
        get
        {
            this.ThrowIfDisposed();
            // Builds a List copy. It throws if any entry holds an error, and entries of ended
            // threads remain until a later CurrentKey sweep, which this property never triggers.
            return System.Linq.Enumerable.ToList<T0>(System.Linq.Enumerable.Select<Holder, T0>(this.values.Values, GetValue));
        }
    }

    public bool piwsj
    {
        get
        {
            this.ThrowIfDisposed();
            // Calls CurrentKey, so even this check registers the calling thread and may sweep out
            // dead threads.
            return this.values.ContainsKey(CurrentKey());
        }
    }


    public void Dispose()
    {
        if (!this.disposed)
        {
            this.jjalm(true);
            this.disposed = true;
            GC.SuppressFinalize(this);
        }
    }

    public void ywxnr()
    {
        this.ThrowIfDisposed();
        Holder holder;
        // Uses the same xwuqa call that CurrentKey uses for a dead thread's entry, and discards
        // the out Holder.
        this.values.xwuqa(CurrentKey(), out holder);
    }

    public void vqcbp()
    {
        this.ThrowIfDisposed();
        // Clears the values of every thread, not just the caller's; the threads registry keeps its
        // entries.
        this.ClearValues();
    }

    protected virtual void jjalm(bool disposing)
    {
        // The finalizer passes false, so finalization returns here without touching the map.
        if (!disposing)
        {
            return;
        }
        this.ClearValues();
    }

    private void ThrowIfDisposed()
    {
        if (this.disposed)
        {
            throw new ObjectDisposedException(this.GetType().FullName);
        }
    }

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
        // Fast path: this exact Thread object already owns the id, so no lock or sweep is needed.
        if (threads.TryGetValue(key, out owner) && owner == thread)
            return key;

        // Example: a thread stores 5 under id 7 and ends, and a new thread is given id 7. The fast
        // path fails because the recorded owner is the old Thread object. The sweep sees that
        // thread is not alive and drops its value and its registration, so the 5 is gone before
        // the new thread registers.
        lock (threads)
        {
            // Removing entries from a ConcurrentDictionary while enumerating it does not throw, so
            // TryRemove inside this loop is allowed.
            foreach (var pair in threads)
            {
                if (pair.Value.IsAlive)
                    continue;
                Holder stale;
                values.xwuqa(pair.Key, out stale);
                threads.TryRemove(pair.Key, out owner);
            }
            threads[key] = thread;
        }
        return key;
    }

    ~evvqd()
    {
        this.jjalm(false);
    }

    private static Holder CreateDefault(int threadKey)
    {
        return default(T0);
    }

    private static T0 GetValue(Holder holder)
    {
        return holder.Value;
    }

    /// <summary>
    /// Holds either a value or the exception the factory threw. The implicit conversions let a T0
    /// or an Exception be returned or assigned wherever a Holder is expected.
    /// </summary>
    private class Holder
    {
        private T0 value;
        private Exception exception;

        public T0 Value
        {
            get
            {
                if (this.Error != null)
                {
                    throw this.Error;
                }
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
                return this.exception;
            }
            set
            {
                this.exception = value;
            }
        }

        public static implicit operator Holder(T0 value)
        {
            return new Holder { Value = value };
        }

        public static implicit operator Holder(Exception exception)
        {
            return new Holder { Error = exception };
        }
    }
}
}
