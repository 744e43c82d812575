/*
 * Delegate with the same shape as AsyncSegmentHandler, returning aluws<int> for a segment.
 */
namespace huxpi;
internal delegate aluws<int> AsyncSegmentCallback<T>(System.ArraySegment<T> segment);
