/*
 * Delegate that takes an array segment and returns an int.
 */
using System;

namespace gnyis
{
    internal delegate int SegmentWriter<T>(ArraySegment<T> segment);
}
