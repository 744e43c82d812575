/*
 * Declares the same rent-and-return pool contract for ebpbw<T0> segments, with Rent taking a size.
 */
#nullable disable
namespace kjkwg;

internal interface ISegmentPool<T0>
{
    ebpbw<T0> Rent(int size);

    void Return(ebpbw<T0> segment);
}
