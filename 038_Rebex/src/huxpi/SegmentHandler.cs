/*
 * Delegate of the same shape as SegmentCallback, taking a segment and returning an int.
 */
namespace huxpi;
internal delegate int SegmentHandler<T>(System.ArraySegment<T> segment);
