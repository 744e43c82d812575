/*
 * Declares a delegate that takes an array segment and returns zeodo<int>.
 */
using swhhl;
using System;

namespace swhhl {
    internal delegate zeodo<int> AsyncSegmentHandler<T0>(ArraySegment<T0> segment);
}
