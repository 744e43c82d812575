/*
 * Async callback that takes an ArraySegment<T> to send and returns an int count.
 */
using System;
using System.Threading.Tasks;

namespace rpolm
{
	internal delegate Task<int> SegmentSender<T>(ArraySegment<T> segment);
}
