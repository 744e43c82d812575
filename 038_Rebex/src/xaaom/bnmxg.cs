/*
 * Delegate that takes an array segment and returns an int; kxuwf has the same shape.
 */
using System;

namespace xaaom;

internal delegate int bnmxg<T0>(ArraySegment<T0> segment);
