/*
 * Delegate shapes for synchronous and asynchronous writes from an array segment, each returning an
 * int count.
 */
using System;
using System.Threading.Tasks;

namespace Rebex.Utils
{
	internal delegate Task<int> SegmentWriteAsync<T>(ArraySegment<T> segment);
	internal delegate int SegmentWrite<T>(ArraySegment<T> segment);
}
