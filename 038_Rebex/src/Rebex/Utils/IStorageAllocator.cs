/*
 * Hands out records for a requested item count and takes them back.
 */
namespace Rebex.Utils
{
	internal interface IStorageAllocator<T>
	{
		AllocatorRecord<T> Allocate(int numberOfItems);
		void Deallocate(AllocatorRecord<T> allocatorRecord);
	}
}
