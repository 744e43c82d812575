using System;
using System.Collections.Generic;

namespace swhhl
{
	/// <summary>
	/// A helper class for <see cref="IEnumerable{T}"/>.
	/// </summary>
	[nrxir]
	internal static class kszks
	{
		#region Zip

		/// <summary>
		/// Applies a specified function to the corresponding elements of two sequences,
		///   producing a sequence of the results.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		///   <paramref name="first"/>, <paramref name="second"/> or <paramref name="resultSelector"/> is <c>null</c>. </exception>
		[nrxir]
		public static IEnumerable<TResult> dcvkx<TFirst, TSecond, TResult>(IEnumerable<TFirst> first, IEnumerable<TSecond> second, jfpio<TFirst, TSecond, TResult> resultSelector)
		{
			// Because this is an iterator method, these checks run on the first MoveNext, not when
			// dcvkx is called.
			if (first == null)
			{
				throw new ArgumentNullException("first");
			}

			if (second == null)
			{
				throw new ArgumentNullException("second");
			}

			if (resultSelector == null)
			{
				throw new ArgumentNullException("resultSelector");
			}

			using (var e1 = first.GetEnumerator())
			{
				using (var e2 = second.GetEnumerator())
				{
					// Stops at the shorter sequence; if second ends first, first has already
					// advanced one extra element. Both enumerators are disposed even if
					// resultSelector throws.
					while(e1.MoveNext() && e2.MoveNext())
					{
						yield return resultSelector(e1.Current, e2.Current);
					}
				}
			}
		}

		#endregion
	}
}
