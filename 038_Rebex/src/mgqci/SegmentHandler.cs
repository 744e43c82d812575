/*
 * Callback that receives an ArraySegment of T and returns an int result.
 */
using System;

namespace mgqci
{
    internal delegate int SegmentHandler<T>(ArraySegment<T> segment);
}
