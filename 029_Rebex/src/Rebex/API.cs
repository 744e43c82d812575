/*
 * Adapts non-generic collections to generic ones. Q wraps an existing IEnumerator and casts each
 * Current to T. B wraps an IEnumerable in MPI, a hand-built lazy iterator that serves as both the
 * sequence and its enumerator, driven by one state field. MPI calls the source's GetEnumerator
 * only on the first MoveNext and casts each element as it is read. It disposes the inner
 * enumerator when the source runs out or a step throws.
 */
namespace Rebex
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Resources;
    using System.Threading;

    internal class API
    {
        public API()
        {

        }

        /// <summary>
        /// Returns a wrapper around the given enumerator itself rather than a copy, so advancing
        /// either one advances both.
        /// </summary>
        public static IEnumerator<T> Q<T>(IEnumerator enumerator)
        {
            return new API.UPI<T>(enumerator);
        }

        private class UPI<T0> : System.Collections.Generic.IEnumerator<T0>, System.IDisposable, System.Collections.IEnumerator
        {
            private readonly System.Collections.IEnumerator inner;

            public UPI(System.Collections.IEnumerator inner)
            {
                this.inner = inner;
            }
            public T0 Current
            {
                get
                {
                    // A wrong element type throws InvalidCastException here, and a null element
                    // with a value-type T0 throws NullReferenceException.
                    return (T0)inner.Current;
                }
            }
            public void Dispose()
            {
            }
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    return inner.Current;
                }
            }
            public bool MoveNext()
            {
                return inner.MoveNext();
            }
            public void Reset()
            {
                inner.Reset();
            }
        }

        /// <summary>
        /// Nothing is read from the enumerable yet; state -2 marks an instance that has not been
        /// handed out as an enumerator.
        /// </summary>
        public static IEnumerable<T> B<T>(IEnumerable enumerable)
        {
            return new MPI<T>(-2) { sourceParameter = enumerable };
        }

        /// <summary>
        /// States: -2 created, 0 handed out but not started, 1 inner enumerator open, 2 an item was
        /// just produced, -1 finished or disposed. Example with two elements: the first MoveNext
        /// goes 0 to 1 to 2 and returns the first item, and the second goes 2 to 1 to 2. The third
        /// goes 2 to 1, the inner MoveNext is false, DisposeEnumerator sets -1, and it returns
        /// false. Any later call takes the default case.
        /// </summary>
        private sealed class MPI<T0> : System.Collections.Generic.IEnumerable<T0>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerator<T0>, System.Collections.IEnumerator, System.IDisposable
        {
            [DebuggerHidden]
            public MPI(int initialState) { state = initialState; initialThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId; }

            private T0 current;

            private int state;

            /// <summary>
            /// Thread that created the instance; only that thread may reuse the instance as its own
            /// enumerator.
            /// </summary>
            private int initialThreadId;

            [DebuggerHidden]
            System.Collections.Generic.IEnumerator<T0> System.Collections.Generic.IEnumerable<T0>.GetEnumerator()
            {
                API.MPI<T0> iterator;
                if (System.Threading.Thread.CurrentThread.ManagedThreadId == initialThreadId && state == -2)
                {
                    state = 0;
                    iterator = this;
                }
                else
                {
                    // A second request, or one from another thread, gets a separate enumerator so
                    // the shared instance's state is not overwritten.
                    iterator = new API.MPI<T0>(0);
                }
                // Each enumerator reads from source, which it receives here from this instance's
                // sourceParameter.
                iterator.source = sourceParameter;
                return iterator;
            }

            [DebuggerHidden]
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return ((System.Collections.Generic.IEnumerable<T0>)this).GetEnumerator();
            }

            bool System.Collections.IEnumerator.MoveNext()
            {
                bool completed = false;
                bool result;
                try
                {
                    switch (state)
                    {
                        case 0:
                            // State stays -1 while GetEnumerator runs, so if that call throws, the
                            // finally's Dispose finds nothing to dispose.
                            state = -1;
                            enumerator = source.GetEnumerator();
                            state = 1;
                            break;
                        case 2:
                            state = 1;
                            break;
                        default:
                            result = false;
                            completed = true;
                            return result;
                    }
                    if (enumerator.MoveNext())
                    {
                        item = enumerator.Current;
                        // A failing cast leaves completed false and state 1, so the finally
                        // disposes the inner enumerator before the exception propagates.
                        current = (T0)item;
                        state = 2;
                        result = true;
                        completed = true;
                    }
                    else
                    {
                        DisposeEnumerator();
                        result = false;
                        completed = true;
                    }
                }
                finally
                {
                    if (!completed)
                    {
                        ((System.IDisposable)this).Dispose();
                    }
                }
                return result;
            }

            T0 System.Collections.Generic.IEnumerator<T0>.Current
            {
                [DebuggerHidden]
                get
                {
                    return current;
                }
            }

            [DebuggerHidden]
            void System.Collections.IEnumerator.Reset()
            {
                // Rewinding is not possible; a new pass needs another GetEnumerator call, which
                // returns a fresh instance.
                throw new System.NotSupportedException();
            }

            void System.IDisposable.Dispose()
            {
                // Only states 1 and 2 hold an open inner enumerator, so other states need no
                // cleanup.
                switch (state)
                {
                    case 1:
                    case 2:
                        try
                        {
                        }
                        finally
                        {
                            DisposeEnumerator();
                        }
                        break;
                }
            }

            object System.Collections.IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return current;
                }
            }

            /// <summary>
            /// Sets state -1 first so that later MoveNext calls return false, then disposes the
            /// inner enumerator if it implements IDisposable.
            /// </summary>
            private void DisposeEnumerator()
            {
                state = -1;
                disposable = enumerator as System.IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            public System.Collections.IEnumerable source;

            public System.Collections.IEnumerable sourceParameter;

            public object item;

            public System.Collections.IEnumerator enumerator;

            public System.IDisposable disposable;
        }
    }
}
