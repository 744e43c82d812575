/*
 * Delegate that takes an ArraySegment<T> and returns adzci<int>.
 */
namespace velmetor
{
	internal delegate adzci<int> AsyncSegmentHandler<T>(System.ArraySegment<T> segment);
}
