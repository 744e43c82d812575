/*
 * A pool that rents a dpwtw<T> buffer or a plain array by size, with a matching method to return
 * each kind.
 */
namespace gnyis;
internal interface IBufferPool<T>
{
    dpwtw<T> RentBuffer(int size);
    void ReturnBuffer(dpwtw<T> buffer);
    T[] RentArray(int size);
    void ReturnArray(T[] array);
}
