/*
 * Rent and return pairs for yddty<T> segments and raw T arrays by minimum length.
 */
namespace gejbz
{
    internal interface ISegmentPool<T>
    {
        yddty<T> RentSegment(int minimumLength);

        void ReturnSegment(yddty<T> segment);

        T[] Rent(int minimumLength);

        void Return(T[] array);
    }
}
