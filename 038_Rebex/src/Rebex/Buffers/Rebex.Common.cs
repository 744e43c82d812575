/*
 * Leases wrap arrays rented from a shared pool, and releasing a lease returns its array to that
 * pool.
 */
namespace Rebex.Buffers
{
	internal struct PooledArrayAllocator<T> : IArrayAllocator<T>
	{
		public ArrayLease<T> Allocate(int length)
		{
			T[] array = ArrayPoolHolder<T>.Shared.Rent(length);
			return new ArrayLease<T>((BufferView<T>)array, array);
		}

		public void Release(ArrayLease<T> lease)
		{
			ArrayPoolHolder<T>.Shared.Return(lease.Array, true);
		}
	}
}
