/*
 * Like the buffer pool, but rents xuizp<T> segments as well as plain arrays by size, each with a
 * matching return method.
 */
namespace gnyis;
internal interface ISegmentPool<T>
{
    xuizp<T> RentSegment(int size);
    void ReturnSegment(xuizp<T> segment);
    T[] RentArray(int size);
    void ReturnArray(T[] array);
}
