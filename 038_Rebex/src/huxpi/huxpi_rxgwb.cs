/*
 * Delegate taking an ArraySegment<T> and returning aluws<int> instead of a plain int.
 */
namespace huxpi;
internal delegate aluws<int> AsyncSegmentHandler<T>(System.ArraySegment<T> segment);
