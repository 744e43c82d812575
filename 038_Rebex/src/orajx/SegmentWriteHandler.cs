/*
 * Declares an asynchronous handler that takes an array segment and completes with an integer.
 */
using System;
using System.Threading.Tasks;

namespace orajx
{
	internal delegate Task<int> SegmentWriteHandler<T0>(ArraySegment<T0> segment);
}
