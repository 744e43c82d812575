/*
 * Delegate that takes an ArraySegment<T> and returns an int synchronously.
 */
namespace huxpi;
internal delegate int SegmentCallback<T>(System.ArraySegment<T> segment);
