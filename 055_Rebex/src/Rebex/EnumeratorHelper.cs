/*
 * Adapts a non-generic IEnumerator to IEnumerator<T> by wrapping it: MoveNext and Reset pass
 * straight through, and the typed Current casts the inner element to T on every read.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Rebex
{
	internal class EnumeratorHelper
	{
		private class Enumerator<T> : IEnumerator<T>
		{
			readonly IEnumerator _inner;

			public Enumerator(IEnumerator inner)
			{
				_inner = inner;
			}
			#region IEnumerator<T> Members

			public T Current
			{
				get
				{
					return (T)_inner.Current;
				}
			}

			#endregion

			#region IDisposable Members

			/// <summary>
			/// Does nothing, and the wrapped enumerator is not disposed.
			/// </summary>
			public void Dispose()
			{
			}

			#endregion

			#region IEnumerator Members

			object IEnumerator.Current
			{
				get
				{
					return _inner.Current;
				}
			}

			public bool MoveNext()
			{
				return _inner.MoveNext();
			}

			public void Reset()
			{
				_inner.Reset();
			}

			#endregion
		}

		public static IEnumerator<T> ToEnumerator<T>(IEnumerator enumerator)
		{
			return new Enumerator<T>(enumerator);
		}
	}
}
