using System;
using System.Collections;
using System.Collections.Generic;

namespace Helpers
{
    /// <summary>
    /// Converts from old .NET 1.1 IEnumerator to .NET 2.0 typed IEnumerator{T}.
    /// </summary>
    internal class EnumeratorAdapter
    {
        /// <summary>
        /// The wrapper shares the given enumerator, so advancing either one advances both. Elements
        /// are cast to T only when Current is read. A wrong element type therefore throws
        /// InvalidCastException at that point, and a null element with a value-type T throws
        /// NullReferenceException.
        /// </summary>
        public static IEnumerator<T> Wrap<T>(IEnumerator inner)
        {
            return new TypedEnumerator<T>(inner);
        }

        /// <summary>
        /// Dispose does nothing, so the inner enumerator is never disposed through this wrapper.
        /// </summary>
        private class TypedEnumerator<T> : IEnumerator<T>
        {
            private readonly IEnumerator _inner;

            public TypedEnumerator(IEnumerator inner)
            {
                _inner = inner;
            }

            #region IEnumerator<T> Members

            /// <summary>
            /// Gets the element in the collection at the current position of the enumerator.
            /// </summary>
            public T Current { get { return (T)_inner.Current; } }

            #endregion

            #region IDisposable Members

            /// <summary>
            /// Preforms application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
            /// </summary>
            /// <remarks>Dummy.</remarks>
            public void Dispose()
            {
            }

            #endregion

            #region IEnumerator Members

            /// <summary>
            /// The non-generic Current returns the element uncast, so it never throws for a type
            /// mismatch.
            /// </summary>
            object IEnumerator.Current { get { return _inner.Current; } }

            /// <summary>
            /// Advances the enumerator to the next element of the collection.
            /// </summary>
            /// <returns>true if the enumerator was successfully advanced to the next element; false if the enumerator has passed the end of the collection.</returns>
            public bool MoveNext()
            {
                return _inner.MoveNext();
            }

            /// <summary>
            /// Sets the enumerator to its initial position, which is before the first element in the collection.
            /// </summary>
            public void Reset()
            {
                _inner.Reset();
            }

            #endregion
        }
    }
}
