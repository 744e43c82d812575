/*
 * Rent and return pairs for dstau<T> buffers and raw T arrays, each rented by minimum length.
 */
namespace gejbz
{
    internal interface IMemoryPool<T>
    {
        dstau<T> RentBuffer(int minimumLength);

        void ReturnBuffer(dstau<T> buffer);

        T[] Rent(int minimumLength);

        void Return(T[] array);
    }
}
