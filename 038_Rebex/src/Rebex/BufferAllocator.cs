/*
 * Rents buffers from a shared pool and returns them cleared when freed.
 */
namespace Rebex
{
	/// <summary>
	/// Default buffer allocator.
	/// </summary>
	internal struct BufferAllocator<T> : IBufferAllocator<T>
	{
		public Buffer<T> Allocate(int length)
		{
			var array = RfBufferPool<T>.Shared.Rent(length);
			// The array doubles as the handle that Free returns.
			return new Buffer<T>((T[])array, array);
		}

		public void Free(Buffer<T> buffer)
		{
			RfBufferPool<T>.Shared.Return(buffer.Handle, clearArray: true);
		}
	}
}
