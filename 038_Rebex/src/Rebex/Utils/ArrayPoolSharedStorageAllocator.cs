using System.Buffers;

namespace Rebex.Utils
{
	/// <summary>
	/// Rents storage from <see cref="ArrayPool{T}.Shared"/> and returns it there cleared.
	/// </summary>
	internal struct ArrayPoolSharedStorageAllocator<T> : IStorageAllocator<T>
	{
		/// <summary>
		/// Rent may return a longer array than asked for.
		/// </summary>
		public AllocatorRecord<T> Allocate(int numberOfItems)
		{
			T[] array = ArrayPool<T>.Shared.Rent(numberOfItems);
			return new AllocatorRecord<T>(array, array);
		}

		/// <summary>
		/// The array is cleared, so the next renter cannot see old contents.
		/// </summary>
		public void Deallocate(AllocatorRecord<T> allocatorRecord)
		{
			ArrayPool<T>.Shared.Return(allocatorRecord.SourceArray, clearArray: true);
		}
	}
}
