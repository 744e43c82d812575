/*
 * Delegate that takes an ArraySegment<T> and returns an int; a SegmentCounter cannot be passed
 * where this type is required.
 */
namespace velmetor
{
	internal delegate int SegmentHandler<T>(System.ArraySegment<T> segment);
}
