/*
 * Same int-over-array-segment shape as bnmxg, but a separate delegate type that does not convert
 * implicitly to it.
 */
using System;

namespace xaaom;

internal delegate int kxuwf<T0>(ArraySegment<T0> segment);
