/*
 * Async callback given an ArraySegment<T> that returns an int count.
 */
using System;
using System.Threading.Tasks;

namespace rpolm
{
	internal delegate Task<int> SegmentReceiver<T>(ArraySegment<T> segment);
}
