/*
 * Asynchronous segment callback yielding an int; SegmentHandler<T> is its synchronous form.
 */
using System;
using System.Threading.Tasks;

namespace tjfzh
{
	internal delegate Task<int> AsyncSegmentHandler<T>(ArraySegment<T> segment);
}
