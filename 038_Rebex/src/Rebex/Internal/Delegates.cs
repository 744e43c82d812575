/*
 * Holds a synchronous and a Task-returning callback, each taking an ArraySegment and returning an
 * int.
 */
using System;
using System.Threading.Tasks;

namespace Rebex.Internal
{
	internal delegate int SegmentReader<T0>(ArraySegment<T0> segment);

	internal delegate Task<int> AsyncSegmentReader<T0>(ArraySegment<T0> segment);
}
