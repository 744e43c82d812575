/*
 * Delegate that takes an ArraySegment<T> and returns an int; it is a separate type from
 * SegmentHandler despite the same signature.
 */
namespace velmetor
{
	internal delegate int SegmentCounter<T>(System.ArraySegment<T> segment);
}
