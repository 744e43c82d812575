/*
 * Synchronous counterpart of AsyncSegmentReader that takes a segment and returns an int.
 */
using System;
namespace tvxml
{
    internal delegate int SegmentReader<T0>(ArraySegment<T0> segment);
}
