/*
 * Adapts a non-generic enumerator to IEnumerator<T>: ToGeneric wraps it in a private class that
 * forwards MoveNext, Reset and Current to the inner one, casting each element to T when it is
 * read.
 */
using System.Collections;
using System.Collections.Generic;

namespace Collections
{
  /// <summary>
  /// Generic-typed wrapper around non-generic enumerator.
  /// </summary>
  internal class EnumeratorAdapter
  {
    private class Wrapper<T> : IEnumerator<T>
    {
      private readonly IEnumerator _inner;

      public Wrapper(IEnumerator inner)
      {
        this._inner = inner;
      }

      public T Current
      {
        get
        {
          // An element that cannot be cast to T throws InvalidCastException here, only when it is
          // read.
          return (T)this._inner.Current;
        }
      }

      /// <summary>
      /// Does nothing, so the wrapped enumerator is never disposed through this wrapper.
      /// </summary>
      public void Dispose()
      {
      }

      object IEnumerator.Current
      {
        get
        {
          return this._inner.Current;
        }
      }

      public bool MoveNext()
      {
        return this._inner.MoveNext();
      }

      public void Reset()
      {
        this._inner.Reset();
      }
    }

    public static IEnumerator<T> ToGeneric<T>(IEnumerator enumerator)
    {
      return new Wrapper<T>(enumerator);
    }
  }
}
