using System;

namespace Rebex.Utils
{
	/// <summary>
	/// Implements an allocator that doesn't allocate any memory <br/>
	/// This is a 'placeholder' allocator, used when there is no-memory / allocation operation, such as <see cref="ByteArrayView"/>
	/// </summary>
	internal struct NullStorageAllocator<T> : IStorageAllocator<T>
	{
		public const string NO_STORAGE_ERROR = "NullStorageAllocator is a 'placeholder' allocator and cannot allocate/deallocate memory.";

		/// <summary>
		/// Every call throws, including a request for zero items. Use this type only where no
		/// allocation or release is ever requested.
		/// </summary>
		public AllocatorRecord<T> Allocate(int numberOfItems)
		{
			throw new InvalidOperationException(NO_STORAGE_ERROR);
		}

		public void Deallocate(AllocatorRecord<T> allocatorRecords)
		{
			throw new InvalidOperationException(NO_STORAGE_ERROR);
		}
	}
}
