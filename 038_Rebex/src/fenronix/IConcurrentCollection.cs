/*
 * Collection contract built on ICollection that adds Try-style add and take methods returning a
 * success flag, a typed CopyTo and an array snapshot.
 */
using System.Collections.Generic;

namespace fenronix
{
	internal interface IConcurrentCollection<T0> : IEnumerable<T0>, System.Collections.IEnumerable, System.Collections.ICollection
	{
		void CopyTo(T0[] array, int index);

		bool TryAdd(T0 item);

		bool TryTake(out T0 item);

		T0[] ToArray();
	}
}
