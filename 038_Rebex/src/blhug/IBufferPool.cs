/*
 * A pool of arenas and arrays, where each Rent call has a matching Return call.
 */
namespace blhug {
	internal interface IBufferPool<T> {
		sszbw<T> RentArena(int size);

		void ReturnArena(sszbw<T> arena);

		T[] RentArray(int size);

		void ReturnArray(T[] array);
	}
}
