/*
 * Synchronous callback consuming an array segment and returning an int.
 */
using System;

namespace gejbz
{
    internal delegate int SegmentHandler<T>(ArraySegment<T> segment);
}
