/*
 * Callback that takes an ArraySegment of the element type and returns an int.
 */
using System;



namespace xmsdr
{
    internal delegate int SegmentHandler<T0>(ArraySegment<T0> segment);
}
