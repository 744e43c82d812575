namespace Rebex.Utils
{
	/// <summary>
	/// What an <see cref="IStorageAllocator{T}"/> hands out: the array to use, and the array it came from,
	/// which is what goes back to the allocator.
	/// </summary>
	internal readonly struct AllocatorRecord<T>
	{
		public AllocatorRecord(T[] allocatedArray, T[] sourceArray)
		{
			AllocatedArray = allocatedArray;
			SourceArray = sourceArray;
		}

		public T[] AllocatedArray { get; }

		public T[] SourceArray { get; }
	}
}
