/*
 * Collection that can be enumerated and copied, with TryAdd and TryTake returning bool; it also
 * copies to T[] at an index and to a new array.
 */
using System.Collections;
using System.Collections.Generic;

namespace velmetor
{
	internal interface IConcurrentCollection<T> : System.Collections.Generic.IEnumerable<T>, ICollection, IEnumerable
	{
		void CopyTo(T[] array, int index);

		bool TryAdd(T item);

		bool TryTake(out T item);

		T[] ToArray();
	}
}
