/*
 * Pool that rents and returns niukg<T> buffers and plain T arrays by size.
 */
namespace tzguv;

internal interface IBufferPool<T>
{
    niukg<T> RentBuffer(int size);
    void ReturnBuffer(niukg<T> buffer);
    T[] RentArray(int size);
    void ReturnArray(T[] array);
}
