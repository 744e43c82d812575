/*
 * Delegate types for synchronous and task-based reads and writes over an ArraySegment, each
 * yielding an int.
 */
using System;
using System.Threading.Tasks;

namespace tomjb;

internal delegate int SegmentReader<T>(ArraySegment<T> segment);

internal delegate int SegmentWriter<T>(ArraySegment<T> segment);

internal delegate Task<int> AsyncSegmentReader<T>(ArraySegment<T> segment);

internal delegate Task<int> AsyncSegmentWriter<T>(ArraySegment<T> segment);
