/*
 * Pool that rents and returns either nmwyg<T> buffers or plain T arrays of a requested length.
 */
namespace rpolm
{
	internal interface IBufferPool<T>
	{
		nmwyg<T> Rent(int length);
		void Return(nmwyg<T> buffer);
		T[] RentArray(int length);
		void ReturnArray(T[] array);
	}
}
