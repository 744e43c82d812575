using System;
using System.Collections;
using System.Collections.Generic;

namespace Rebex
{
	/// <summary>
	/// Provides the casting of untyped enumerations into typed ones.
	/// </summary>
	internal class CastHelper
	{
		/// <summary>
		/// Casts the untyped IEnumerator into typed IEnumerator.
		/// </summary>
		/// <typeparam name="T">Type of object contained in the collection.</typeparam>
		/// <param name="collection">The enumerator to cast.</param>
		/// <returns>Casted enumerator.</returns>
		public static IEnumerator<T> CastEnumerator<T>(IEnumerator collection)
		{
			// The wrapper casts each item when Current is read, so a wrong type fails at that
			// point rather than here.
			return new CastingEnumerator<T>(collection);
		}

		/// <summary>
		/// Casts the untyped IEnumerable into typed IEnumerable.
		/// </summary>
		/// <typeparam name="T">Type of object contained in the collection.</typeparam>
		/// <param name="collection">The collection to cast.</param>
		/// <returns>Casted collection.</returns>
		public static IEnumerable<T> Cast<T>(IEnumerable collection)
		{
			// Deferred: nothing is enumerated or cast until the result is iterated, and an item of
			// the wrong type throws InvalidCastException when reached.
			foreach (object obj in collection)
			{
				yield return (T)obj;
			}
		}

		private class CastingEnumerator<T> : IEnumerator<T>
		{
			private readonly IEnumerator _enumerator;

			public CastingEnumerator(IEnumerator enumerator)
			{
				_enumerator = enumerator;
			}

			public T Current
			{
				get { return (T)_enumerator.Current; }
			}

			/// <summary>
			/// Does nothing, even when the wrapped enumerator is disposable.
			/// </summary>
			public void Dispose()
			{
			}

			object IEnumerator.Current
			{
				// The untyped Current skips the cast, so it never throws for a mismatched type.
				get { return _enumerator.Current; }
			}

			public bool MoveNext()
			{
				return _enumerator.MoveNext();
			}

			public void Reset()
			{
				_enumerator.Reset();
			}
		}
	}
}
