/*
 * Callback that takes an array segment and returns an integer.
 */
#nullable enable
namespace vwafo
{
	internal delegate int SegmentHandler<T>(global::System.ArraySegment<T> segment);
}
