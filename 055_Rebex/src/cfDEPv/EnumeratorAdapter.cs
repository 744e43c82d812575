/*
 * Adapts a non-generic IEnumerator to IEnumerator<T>. Cast returns a wrapper that forwards
 * MoveNext and Reset to the inner enumerator and casts each element as it is read.
 */
using System.Collections;
using System.Collections.Generic;

namespace cfDEPv {
    class EnumeratorAdapter {
        public static IEnumerator<T> Cast<T>(IEnumerator inner) {
            return new CastingEnumerator<T>(inner);
        }

        // Enumerator wrapper
        class CastingEnumerator<T> : IEnumerator<T> {
            readonly IEnumerator _inner;

            public CastingEnumerator(IEnumerator inner) {
                _inner = inner;
            }

            public T Current
            {
                // The cast happens on each read of Current, so an element of the wrong type throws
                // InvalidCastException here, not when Cast is called.
                get { return (T) _inner.Current; }
            }

            public void Dispose()
            {
            }

            object System.Collections.IEnumerator.Current
            {
                get { return _inner.Current; }
            }

            public bool MoveNext() {
                return _inner.MoveNext();
            }

            public void Reset() {
                _inner.Reset();
            }
        }
    }
}
