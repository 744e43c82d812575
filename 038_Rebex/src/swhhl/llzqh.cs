/*
 * Delegate that takes an array segment of T and returns zeodo<int>.
 */
namespace swhhl {
    internal delegate zeodo<int> SegmentReader<T>(System.ArraySegment<T> segment);
}
