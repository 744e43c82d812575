/*
 * Delegate shapes for synchronous and asynchronous reads into an array segment, each returning an
 * int count.
 */
using System;
using System.Threading.Tasks;

namespace Rebex.Utils
{
	internal delegate Task<int> SegmentReadAsync<T>(ArraySegment<T> segment);
	internal delegate int SegmentRead<T>(ArraySegment<T> segment);
}
