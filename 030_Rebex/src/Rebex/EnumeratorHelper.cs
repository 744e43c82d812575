/*
 * Adapts non-generic enumerators and sequences to their generic forms by casting each element to T
 * only as it is read. A wrong element type therefore fails when that element is reached, not when
 * the wrapper is made.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Rebex
{
	internal class EnumeratorHelper
	{
		private class Enumerator<T> : IEnumerator<T>
		{
			readonly System.Collections.IEnumerator _inner;

			public Enumerator(System.Collections.IEnumerator inner)
			{
				_inner = inner;
			}

			public T Current
			{
				get { return (T)_inner.Current; }
			}

			public void Dispose()
			{
			}

			object System.Collections.IEnumerator.Current
			{
				get { return _inner.Current; }
			}

			public bool MoveNext()
			{
				return _inner.MoveNext();
			}

			public void Reset()
			{
				_inner.Reset();
			}
		}

		public static IEnumerator<T> ToEnumerator<T>(System.Collections.IEnumerator enumerator)
		{
			return new Enumerator<T>(enumerator);
		}

		public static IEnumerable<T> ToEnumerable<T>(System.Collections.IEnumerable enumerable)
		{
			// Deferred iterator: enumerable is not touched until the result is enumerated, and
			// each enumeration starts a new pass over it.
			foreach (var inner in enumerable)
				yield return (T)inner;
		}
	}
}
