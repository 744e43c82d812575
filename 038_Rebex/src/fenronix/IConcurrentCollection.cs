using System.Collections.Generic;

namespace fenronix
{
	internal interface IConcurrentCollection<T0> : IEnumerable<T0>, System.Collections.IEnumerable, System.Collections.ICollection
	{
		void CopyTo(T0[] p0, int p1);

		bool TryAdd(T0 p0);

		/// <summary>
		/// Returns the taken item through the out parameter, with success reported as a bool.
		/// </summary>
		bool TryTake(out T0 p0);

		T0[] ToArray();
	}
}
