/*
 * Delegate type that takes an ArraySegment<T> and returns an int.
 */
using System;

namespace lorrelor
{
    internal delegate int SegmentWriter<T>(ArraySegment<T> segment);
}
